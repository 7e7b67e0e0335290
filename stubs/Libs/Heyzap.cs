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
	}

	// One kind of ad, named by T. A shown ad reports the states it goes through (a video's include
	// its audio), or "failed" without one.
	public class HZAd<T>
	{
		// Tests: when true an ad of this kind is shown.
		public static bool TestAdAvailable;
		private static AdDisplayListener listener;

		public static void fetch(string tag = "default")
		{
			Debug.Log(typeof(T).Name + ".fetch(" + tag + ")");
		}

		public static void show(string tag = "default")
		{
			Debug.Log(typeof(T).Name + ".show(" + tag + "): " + (TestAdAvailable ? "shown" : "no fill"));
			if (listener == null)
			{
				return;
			}
			if (!TestAdAvailable)
			{
				listener("failed", tag);
				return;
			}
			string[] states = typeof(T) == typeof(HZVideoAd) ? new string[] { "show", "audio_starting", "audio_finished", "hide" } : new string[] { "show", "hide" };
			foreach (string state in states)
			{
				listener(state, tag);
			}
		}

		public static void setDisplayListener(AdDisplayListener newListener)
		{
			listener = newListener;
		}
	}

	public class HZVideoAd : HZAd<HZVideoAd>
	{
	}

	public class HZInterstitialAd : HZAd<HZInterstitialAd>
	{
	}
}
