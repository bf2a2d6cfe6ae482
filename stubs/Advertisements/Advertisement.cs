// Stand-in of the Unity Ads service (UnityEngine.Advertisements). No ad network is reachable here:
// nothing is ready until a run sets ready, and Show hands back the result that the run set.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool ready;
		public static ShowResult result;
		public static int shown;

		public static bool IsReady () {
			return ready;
		}

		public static bool IsReady (string zoneId) {
			return ready;
		}

		public static void Show () {
			shown++;
		}

		public static void Show (string zoneId, ShowOptions options) {
			shown++;
			options.resultCallback (result);
		}

		internal static void Reset () {
			ready = false;
			result = ShowResult.Failed;
			shown = 0;
		}
	}
}
