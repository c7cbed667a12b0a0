// Stand-in for Unity Ads (UnityEngine.Advertisements): nothing is fetched or played. Ads are ready
// once Initialize has been called; Show writes one Debug.Log line and reports the video as watched
// to the end (ShowResult.Finished) through ShowOptions.resultCallback.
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
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId)
		{
			initialized = true;
		}

		public static bool IsReady ()
		{
			return initialized;
		}

		public static void Show ()
		{
			Show (null);
		}

		public static void Show (ShowOptions showOptions)
		{
			Debug.Log ("Unity Ads video shown");
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
