// Stand-in for the ad network plugin (HeyzapAds, HZVideoAd, HZInterstitialAd): no fill, so a show reports "failed" unless a test's own call makes an ad available.
using UnityEngine;

namespace Heyzap
{
	public delegate void AdDisplayListener(string state, string tag);

	public static class HeyzapAds
	{
		public const int FLAG_DISABLE_AUTOMATIC_FETCHING = 1;

		public static void start(string publisherId, int options)
		{
			Debug.Log("HeyzapAds.start");
		}

		// Reports the states an ad goes through, or "failed" without one.
		internal static void Show(string kind, bool available, string[] states, AdDisplayListener listener, string tag)
		{
			Debug.Log(kind + ".show(" + tag + "): " + (available ? "shown" : "no fill"));
			if (listener == null)
			{
				return;
			}
			if (!available)
			{
				listener("failed", tag);
				return;
			}
			foreach (string state in states)
			{
				listener(state, tag);
			}
		}
	}

	public static class HZVideoAd
	{
		// Tests: when true a video is shown.
		public static bool TestAdAvailable;
		private static AdDisplayListener listener;

		public static void fetch(string tag = "default")
		{
			Debug.Log("HZVideoAd.fetch(" + tag + ")");
		}

		public static void show(string tag = "default")
		{
			HeyzapAds.Show("HZVideoAd", TestAdAvailable, new string[] { "show", "audio_starting", "audio_finished", "hide" }, listener, tag);
		}

		public static void setDisplayListener(AdDisplayListener newListener)
		{
			listener = newListener;
		}
	}

	public static class HZInterstitialAd
	{
		// Tests: when true an interstitial is shown.
		public static bool TestAdAvailable;
		private static AdDisplayListener listener;

		public static void fetch(string tag = "default")
		{
			Debug.Log("HZInterstitialAd.fetch(" + tag + ")");
		}

		public static void show(string tag = "default")
		{
			HeyzapAds.Show("HZInterstitialAd", TestAdAvailable, new string[] { "show", "hide" }, listener, tag);
		}

		public static void setDisplayListener(AdDisplayListener newListener)
		{
			listener = newListener;
		}
	}
}
