// Stand-in for the Unity Ads service (UnityEngine.Advertisements): an ad service is not rebuilt here.
// It shows no ad: Show logs the placement and hands the callback the result, Finished unless a
// test's own call has set another.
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
		static ShowResult result = ShowResult.Finished;
		public static bool isInitialized { get; private set; }
		public static string gameId { get; private set; }

		public static void Initialize(string gameId)
		{
			Advertisement.gameId = gameId;
			isInitialized = true;
			Debug.Log("Ads initialized: " + gameId);
		}

		/// <summary>An ad is ready once ads are initialized.</summary>
		public static bool IsReady() => isInitialized;
		public static bool IsReady(string placementId) => isInitialized;

		public static void Show(string placementId) { Show(placementId, null); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Ad shown: " + placementId);
			showOptions?.resultCallback?.Invoke(result);
		}

		/// <summary>For a test: the result that the next ads hand back.</summary>
		public static void SetResultForTest(ShowResult next) { result = next; }

		internal static void Reset()
		{
			isInitialized = false;
			gameId = null;
			result = ShowResult.Finished;
		}
	}
}
