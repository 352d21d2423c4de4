// Stand-in for Unity Ads: ready once initialised; a shown video finishes at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		/// <summary>
		/// Always true, whereas Unity Ads supports only some platforms.
		/// </summary>
		public static bool isSupported { get { return true; } }

		public static void Initialize(string appId, bool testMode) { initialized = true; }

		/// <summary>
		/// Ready for any zone once initialised.
		/// </summary>
		public static bool isReady(string zoneId = null) { return initialized; }

		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			ShowResult result = isReady(zoneId) ? ShowResult.Finished : ShowResult.Failed;
			if (result == ShowResult.Finished)
				Debug.Log("[ad] video " + (zoneId ?? "default") + " shown");
			if (options != null && options.resultCallback != null)
				options.resultCallback(result);
		}

		internal static void Reset() { initialized = false; }
	}
}
