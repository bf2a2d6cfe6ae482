// Stand-in of the AdMob plug-in (namespace admob). No interstitial is ready until a run sets
// interstitialReady; banners and interstitials shown or loaded are counted.
namespace admob {

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
		public static readonly AdSize MediumRectangle = new AdSize ();
	}

	public static class AdPosition {
		public const int TOP_RIGHT = 3;
		public const int MIDDLE_LEFT = 4;
	}

	public class Admob {
		static Admob instance = new Admob ();
		public bool interstitialReady;
		public int banners, interstitialsShown, interstitialsLoaded;

		public static Admob Instance () {
			return instance;
		}

		public void showBannerRelative (AdSize size, int position, int marginY, string instanceName) {
			banners++;
		}

		public bool isInterstitialReady () {
			return interstitialReady;
		}

		public void showInterstitial () {
			interstitialsShown++;
		}

		public void loadInterstitial () {
			interstitialsLoaded++;
		}

		internal static void Reset () {
			instance = new Admob ();
		}
	}
}
