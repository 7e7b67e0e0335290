using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Build settings, shared enums and fixed values. This build: the Play Store version with Google billing.
/// </summary>
public class Constants
{
	public enum LANGUAGES { ENGLISH, PORTUGUESE, RUSSIAN, CHINESE, SPANISH, FRENCH, JAPANESE, GERMAN, KOREAN, ITALIAN, BRAZILIAN }
	public enum VERSIONS { ALL, PLAYSTORE, AMAZON, PREMIUM, CN, WELRABEX, YOUWIN, CMA }
	public enum IAP_VERSIONS { Google, Local, CHINA, CHINA_MOBILE }
	public enum MINION_SIDE { RED, BLUE }
	// SpawnMinion puts lane 1 in the A lists.
	public enum MINION_LANE { ONE = 1, TWO = 2 }

	public static LANGUAGES LANGUAGE = LANGUAGES.ENGLISH;
	public static VERSIONS VERSION = VERSIONS.PLAYSTORE;
	public static IAP_VERSIONS IAP_VERSION = IAP_VERSIONS.Google;
	// The store and the ad button are both part of this build.
	public static bool NO_IAP = false;
	public static bool NO_ADS_BUTTON = false;

	// Scene names.
	public const string LEVEL_MENU = "MainMenu";
	public const string LEVEL_INITIAL_SCENE = "InitialScene";

	// Pixel rects in the icon atlases.
	public static Rect UV_HERO_ICON = new Rect(0f, 128f, 128f, 128f);
	public static Rect[] UV_SKILL_ICONS = new Rect[]
	{
		new Rect(0f, 64f, 64f, 64f),
		new Rect(64f, 64f, 64f, 64f),
		new Rect(128f, 64f, 64f, 64f),
		new Rect(192f, 64f, 64f, 64f)
	};
	public static Rect UV_ITEM_EMPTY = new Rect(0f, 64f, 64f, 64f);
	public static Vector2 UV_ITEM_EMPTY_DIMENSIONS = new Vector2(64f, 64f);

	// Store products by id, filled when the store answers.
	public static Dictionary<string, IAPProduct> iapList = new Dictionary<string, IAPProduct>();
}
