/// <summary>
/// The game's texts in the chosen language (see the Strings?? classes). They hold English until
/// another language is loaded. Texts that the code joins to a number or a name keep their spaces
/// (HUD_LV, MENU_LEVEL, PM_*, DEPRECIATE_WARNING, TRIAL_TRIAL_OVER_01).
/// </summary>
public class Strings
{
	/// <summary>
	/// None of these fields has an initializer, so each is null until the static constructor below
	/// runs. That constructor fills them with English before any field can be read or written. The
	/// fields are plain mutable statics, so the loader that ran last decides each text. Code that
	/// read a field before a language switch still holds the earlier string, because the field is
	/// only reassigned and the string itself never changes.
	/// </summary>
	public static string ABOUT;
	public static string ADCOLONY_CONFIRMATION;
	public static string ADCOLONY_NOTREADY;
	public static string ANDROID_DATE_TIME_WARN_TITLE;
	public static string ANDROID_DATE_TIME_WARN_MESSAGE;
	public static string ANDROID_DATE_TIME_WARN_YES;
	public static string ANDROID_DATE_TIME_WARN_NO;
	public static string BACK_TO_MENU;
	/// <summary>
	/// The refund count is appended after the colon and space, so 12 crystals in English reads "Old
	/// items were refunded. Crystals received: 12".
	/// </summary>
	public static string DEPRECIATE_WARNING;
	/// <summary>
	/// HUD_LV and MENU_LEVEL are separate keys even where a language gives them the same text, so
	/// the HUD and the menus can be worded differently; level 5 reads "Lv. 5" in one and "Level 5"
	/// in the other in English.
	/// </summary>
	public static string HUD_LV;
	public static string IAP_ALREADY_OWNED;
	public static string IAP_RESTORE;
	public static string IAP_RESTORED;
	public static string IAP_SUCCESS;
	public static string IAP_WAITING;
	public static string LOADING;
	public static string LOADING_MISSION_SOURCE;
	public static string LOADING_MISSION_SURVIVAL;
	public static string LOADING_MISSION_TIMEATTACK;
	public static string LOADING_MISSION_TUTORIAL;
	public static string MAIL_NOT_REGISTERED;
	public static string MENU_ABOUT;
	public static string MENU_ABOUT_THIS_GAME;
	public static string MENU_BACK;
	public static string MENU_BUY;
	public static string MENU_CAMPAIGN;
	public static string MENU_DOWNLOAD_IT;
	public static string MENU_GET_MORE;
	public static string MENU_GET_MORE_PREMIUM;
	public static string MENU_LANGUAGE;
	public static string MENU_LEVEL;
	public static string MENU_MENU;
	public static string MENU_MORE_GAMES;
	public static string MENU_MULTIPLAYER;
	public static string MENU_MUSIC;
	public static string MENU_NEXT_AUTO;
	public static string MENU_OPTIONS;
	public static string MENU_PLAY_NOW;
	public static string MENU_QUICKMATCH;
	public static string MENU_QUIT;
	public static string MENU_QUITCONFIRM;
	public static string MENU_QUITPLAY;
	public static string MENU_RESUME;
	public static string MENU_SELECTED;
	public static string MENU_SELECT_ITEM_SHORT;
	public static string MENU_SOUND;
	public static string MENU_SUBMISSIONS;
	public static string MENU_UPGRADE;
	public static string MULTIPLAYER_NICKNAME;
	public static string MULTIPLAYER_NICKNAME_INVALID;
	public static string MULTIPLAYER_POST_MATCH_NEXT;
	public static string MULTIPLAYER_SELECT_SKIN;
	public static string NOT_ENOUGH_CRYSTALS;
	public static string NOT_ENOUGH_GOLD;
	public static string PAUSE_CHARACTERS;
	public static string PAUSE_HINT;
	public static string PAUSE_STATS;
	public static string PAUSE_TUTORIAL_HINT;
	public static string PAUSE_YOUR_MISSION;
	/// <summary>
	/// Each PM_ text starts with a space, so the count goes in front: 4 with PM_TOWERS_DESTROYED
	/// gives "4 towers destroyed".
	/// </summary>
	public static string PM_HEROES_KILLED;
	public static string PM_MINIONS_KILLED;
	public static string PM_TOWERS_DESTROYED;
	public static string TRIAL_HERO_NOT_OWNED;
	public static string TRIAL_TRIAL_OVER_01;
	public static string TRIAL_TRIAL_OVER_02;
	public static string TUTO_INTERFACE_HEROES1;
	public static string TUTO_INTERFACE_HEROES2;
	public static string TUTO_INTERFACE_ITEM1;
	public static string TUTO_INTERFACE_MAP1;
	public static string TUTO_INTERFACE_MAP2;

	/// <summary>
	/// Because Strings declares an explicit static constructor, the runtime runs it once, just
	/// before the first access to any static member. A call such as StringsFR.LoadLanguage()
	/// touches Strings.ABOUT first, which triggers this constructor. English is therefore loaded
	/// before the French assignments overwrite it, and that order cannot come out the other way
	/// round.
	/// </summary>
	static Strings()
	{
		// English gives every field a value first, so a later loader that skips a field leaves the
		// English text there rather than null.
		StringsEN.LoadLanguage();
	}
}
