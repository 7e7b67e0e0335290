using Heyzap;

/// <summary>
/// Shows video ads. type tells SplashScreen's ad listener what the shown ad was for.
/// </summary>
public static class AdsManager
{
	public enum Type { crystals, showad }

	public static Type type;

	public static void DisplayAd(string tag)
	{
		type = Type.showad;
		HZVideoAd.show(tag);
	}

	// A watched video grants crystals.
	public static void DisplayRewardVideo()
	{
		type = Type.crystals;
		HZVideoAd.show();
	}
}
