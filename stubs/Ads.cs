// Stand-ins for the two ad services. No ad network is reached: the video service is supported,
// initialized once asked and then ready, and reports each show as finished unless a test sets
// another result; the interstitial loads at once and each show is printed on the output.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback { get; set; } }

	public static class Advertisement
	{
		/// <summary>What the next shows report; only a test sets it.</summary>
		public static ShowResult NextResult = ShowResult.Finished;
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
		public static bool IsReady() { return isInitialized; }
		public static bool IsReady(string placementId) { return isInitialized; }
		public static void Show(string placementId, ShowOptions showOptions)
		{
			Engine.Print("ad shown " + placementId);
			showOptions?.resultCallback?.Invoke(NextResult);
		}
		/// <summary>Host helper: the service as on a new start.</summary>
		public static void Reset() { isInitialized = false; NextResult = ShowResult.Finished; }
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest
	{
		public class Builder { public AdRequest Build() { return new AdRequest(); } }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = request != null; }
		public bool IsLoaded() { return loaded; }
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Print("ad shown interstitial " + adUnitId);
		}
	}
}
