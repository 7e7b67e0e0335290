/// <summary>
/// Loads the English texts into Strings.
/// </summary>
public class StringsEN
{
	/// <summary>
	/// English is the default set. Strings' static constructor calls this method, so it runs before
	/// any field is first used. It can also be called later to switch back from another language.
	/// Every other loader overwrites exactly these keys, so this list shows which texts a new
	/// language must set.
	/// </summary>
	public static void LoadLanguage()
	{
		Strings.ABOUT = "Lead your heroes down the lanes, destroy the enemy towers and take their source.\n\nThanks for playing!";
		// The 2 is literal text, repeated in each language's version of this key, so a different
		// reward amount has to be edited in every loader.
		Strings.ADCOLONY_CONFIRMATION = "Watch a video and get 2 crystals?";
		Strings.ADCOLONY_NOTREADY = "No video available now. Try again later.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Date and time";
		// The title, message and two answers (Settings, Later) form one set of texts. Editing one
		// may call for matching changes to the others.
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "Automatic date and time is off. Please turn it on in your settings.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "Settings";
		Strings.ANDROID_DATE_TIME_WARN_NO = "Later";
		Strings.BACK_TO_MENU = "Quit the match and go back to the menu?";
		// The appended count follows the colon and space: 12 gives "Old items were refunded.
		// Crystals received: 12".
		Strings.DEPRECIATE_WARNING = "Old items were refunded. Crystals received: ";
		Strings.HUD_LV = "Lv. ";
		Strings.IAP_ALREADY_OWNED = "You already own this item.";
		Strings.IAP_RESTORE = "Restore purchases";
		Strings.IAP_RESTORED = "Purchases restored.";
		Strings.IAP_SUCCESS = "Purchase complete!";
		Strings.IAP_WAITING = "Please wait...";
		Strings.LOADING = "Loading...";
		Strings.LOADING_MISSION_SOURCE = "Destroy the enemy source";
		Strings.LOADING_MISSION_SURVIVAL = "Survive until time runs out";
		Strings.LOADING_MISSION_TIMEATTACK = "Destroy the enemy source before time runs out";
		Strings.LOADING_MISSION_TUTORIAL = "Tutorial";
		Strings.MAIL_NOT_REGISTERED = "No e-mail account is set up on this device.";
		Strings.MENU_ABOUT = "About";
		Strings.MENU_ABOUT_THIS_GAME = "About this game";
		Strings.MENU_BACK = "Back";
		Strings.MENU_BUY = "Buy";
		Strings.MENU_CAMPAIGN = "Campaign";
		Strings.MENU_DOWNLOAD_IT = "Download it";
		Strings.MENU_GET_MORE = "Get more";
		Strings.MENU_GET_MORE_PREMIUM = "Store";
		Strings.MENU_LANGUAGE = "Language";
		// This is the long form of HUD_LV's "Lv. ". Level 7 reads "Level 7" here and "Lv. 7" on
		// the HUD.
		Strings.MENU_LEVEL = "Level ";
		Strings.MENU_MENU = "Main menu";
		Strings.MENU_MORE_GAMES = "More games";
		Strings.MENU_MULTIPLAYER = "Multiplayer";
		Strings.MENU_MUSIC = "Music";
		Strings.MENU_NEXT_AUTO = "Next";
		Strings.MENU_OPTIONS = "Options";
		Strings.MENU_PLAY_NOW = "Play now";
		Strings.MENU_QUICKMATCH = "Quick match";
		Strings.MENU_QUIT = "Quit";
		Strings.MENU_QUITCONFIRM = "Do you really want to quit?";
		Strings.MENU_QUITPLAY = "Sign out of the game services?";
		Strings.MENU_RESUME = "Resume";
		Strings.MENU_SELECTED = "Selected";
		Strings.MENU_SELECT_ITEM_SHORT = "Select";
		Strings.MENU_SOUND = "Sound";
		Strings.MENU_SUBMISSIONS = "Sub-missions";
		Strings.MENU_UPGRADE = "Upgrade";
		Strings.MULTIPLAYER_NICKNAME = "Nickname";
		// The 10 in this message is only text. It has to be kept equal to the real nickname limit
		// by hand, in each language.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "Nickname: 10 characters at most.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "Next";
		Strings.MULTIPLAYER_SELECT_SKIN = "Select";
		Strings.NOT_ENOUGH_CRYSTALS = "Not enough crystals.";
		Strings.NOT_ENOUGH_GOLD = "Not enough gold.";
		Strings.PAUSE_CHARACTERS = "Heroes";
		Strings.PAUSE_HINT = "Hint";
		Strings.PAUSE_STATS = "Stats";
		Strings.PAUSE_TUTORIAL_HINT = "Follow the tips on screen to learn the basics.";
		Strings.PAUSE_YOUR_MISSION = "Your mission";
		// With the leading space, a count of 5 in front gives "5 heroes killed", and 2 towers
		// gives "2 towers destroyed".
		Strings.PM_HEROES_KILLED = " heroes killed";
		Strings.PM_MINIONS_KILLED = " minions killed";
		Strings.PM_TOWERS_DESTROYED = " towers destroyed";
		Strings.TRIAL_HERO_NOT_OWNED = "Buy this hero to unlock its skins.";
		// The \n ends this line, so the hero names joined after it each start below "The trial is
		// over for:".
		Strings.TRIAL_TRIAL_OVER_01 = "The trial is over for:\n";
		Strings.TRIAL_TRIAL_OVER_02 = "Buy them to keep playing!";
		Strings.TUTO_INTERFACE_HEROES1 = "Choose three heroes for your team.";
		Strings.TUTO_INTERFACE_HEROES2 = "Tap here to see the hero's skills.";
		Strings.TUTO_INTERFACE_ITEM1 = "Pick items to help your heroes in battle.";
		Strings.TUTO_INTERFACE_MAP1 = "Choose the map you want to play.";
		Strings.TUTO_INTERFACE_MAP2 = "Complete the sub-missions to earn extra rewards.";
	}
}
