// Stand-in of the Heyzap interstitial service. Nothing is available until a run sets available;
// fetch and show are counted.
namespace Heyzap {

	public static class HZInterstitialAd {
		public static bool available;
		public static int fetched, shown;

		public static bool IsAvailable () {
			return available;
		}

		public static void fetch () {
			fetched++;
		}

		public static void show () {
			shown++;
		}

		internal static void Reset () {
			available = false;
			fetched = shown = 0;
		}
	}
}
