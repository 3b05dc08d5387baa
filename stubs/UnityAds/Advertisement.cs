// Stands in for Unity Ads (UnityEngine.Advertisements), an ad service: an ad is always ready, and
// showing one reports Finished on a later frame, as a video watched to the end would.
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
		public static bool IsReady()
		{
			return true;
		}

		// A null placementId is the default placement.
		public static void Show(string placementId, ShowOptions showOptions)
		{
			StandInLoop.Post(() =>
			{
				if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
			});
		}
	}
}
