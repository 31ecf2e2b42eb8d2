// Stand-in for Unity Ads: there is no ad network here. Ads are ready once initialized, and
// Show prints the placement and reports the ad as finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized;

		public static void Initialize (string gameId)
		{
			isInitialized = true;
			Engine.Print ("ads initialized " + gameId);
		}

		public static bool IsReady ()
		{
			return isInitialized;
		}

		public static void Show (string placement, ShowOptions options)
		{
			Engine.Print ("ad shown: " + placement);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
