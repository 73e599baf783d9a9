// Stand-in for the Unity Ads service (UnityEngine.Advertisements), an ad service that can't be had
// here: whether an ad is ready is one setting, and a shown ad is printed and reports its result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>Set by the host: whether an ad can be shown now.</summary>
		public static bool ready;

		/// <summary>What a shown ad reports: Finished, unless the host or a test sets another.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady(string placementId) { return ready; }

		public static void Show(string placementId) { Show(placementId, null); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Console.WriteLine("Advertisement.Show: " + placementId);
			showOptions?.resultCallback?.Invoke(result);
		}
	}
}
