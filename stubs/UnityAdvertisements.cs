// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): ready once initialized while there is fill; a show plays to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// Only a test takes the fill away or ends a video otherwise.
		public static bool fill = true;
		public static ShowResult result = ShowResult.Finished;
		static bool initialized;

		public static void Initialize (string gameId, bool testMode) => initialized = true;

		public static bool IsReady (string placementId) => initialized && fill;

		public static void Show (string placementId) => Show (placementId, new ShowOptions ());

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("[Unity Ads] " + placementId + " played: " + result);
			options.resultCallback?.Invoke (result);
		}
	}
}
