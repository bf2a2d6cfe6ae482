// Stand-in of the Google Mobile Ads rewarded video. Nothing is loaded until a run sets loaded.
namespace GoogleMobileAds.Api {

	public class RewardBasedVideoAd {
		public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd ();
		public bool loaded;

		public bool IsLoaded () {
			return loaded;
		}
	}
}
