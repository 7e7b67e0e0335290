/// <summary>
/// Loads the German texts into Strings.
/// </summary>
public class StringsDE
{
	/// <summary>
	/// Only reassigns the shared static fields of Strings; it returns nothing and changes no other
	/// state. The first assignment triggers Strings' static constructor if it has not run yet, so
	/// English is loaded first and then overwritten line by line. Keys are assigned in the same
	/// order as their declarations, which makes a missing key easy to spot when comparing loaders.
	/// </summary>
	public static void LoadLanguage()
	{
		// The \n\n leaves an empty line between the description and the closing thanks.
		Strings.ABOUT = "Führe deine Helden über die Pfade, zerstöre die feindlichen Türme und erobere ihre Quelle.\n\nDanke fürs Spielen!";
		// The 2 is written into the text itself in every language, so a different reward amount
		// means changing this text in each loader.
		Strings.ADCOLONY_CONFIRMATION = "Ein Video ansehen und 2 Kristalle erhalten?";
		Strings.ADCOLONY_NOTREADY = "Gerade ist kein Video verfügbar. Versuche es später.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Datum und Uhrzeit";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "Automatisches Datum und Uhrzeit ist aus. Bitte in den Einstellungen einschalten.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "Einstellungen";
		Strings.ANDROID_DATE_TIME_WARN_NO = "Später";
		Strings.BACK_TO_MENU = "Match verlassen und zum Menü zurückkehren?";
		// The count follows the colon and space: 12 gives "Alte Gegenstände wurden erstattet.
		// Erhaltene Kristalle: 12".
		Strings.DEPRECIATE_WARNING = "Alte Gegenstände wurden erstattet. Erhaltene Kristalle: ";
		// German uses the short "St. " on the HUD and the full "Stufe " in menus. Both keep the
		// trailing space, so level 4 reads "St. 4" or "Stufe 4".
		Strings.HUD_LV = "St. ";
		Strings.IAP_ALREADY_OWNED = "Du besitzt diesen Gegenstand bereits.";
		Strings.IAP_RESTORE = "Käufe wiederherstellen";
		Strings.IAP_RESTORED = "Käufe wiederhergestellt.";
		Strings.IAP_SUCCESS = "Kauf abgeschlossen!";
		Strings.IAP_WAITING = "Bitte warten...";
		Strings.LOADING = "Lädt...";
		Strings.LOADING_MISSION_SOURCE = "Zerstöre die feindliche Quelle";
		Strings.LOADING_MISSION_SURVIVAL = "Überlebe, bis die Zeit abläuft";
		Strings.LOADING_MISSION_TIMEATTACK = "Zerstöre die feindliche Quelle, bevor die Zeit abläuft";
		Strings.LOADING_MISSION_TUTORIAL = "Tutorial";
		Strings.MAIL_NOT_REGISTERED = "Auf diesem Gerät ist kein E-Mail-Konto eingerichtet.";
		Strings.MENU_ABOUT = "Info";
		Strings.MENU_ABOUT_THIS_GAME = "Über dieses Spiel";
		Strings.MENU_BACK = "Zurück";
		Strings.MENU_BUY = "Kaufen";
		Strings.MENU_CAMPAIGN = "Kampagne";
		Strings.MENU_DOWNLOAD_IT = "Jetzt laden";
		Strings.MENU_GET_MORE = "Mehr holen";
		Strings.MENU_GET_MORE_PREMIUM = "Shop";
		Strings.MENU_LANGUAGE = "Sprache";
		Strings.MENU_LEVEL = "Stufe ";
		Strings.MENU_MENU = "Hauptmenü";
		Strings.MENU_MORE_GAMES = "Mehr Spiele";
		Strings.MENU_MULTIPLAYER = "Mehrspieler";
		Strings.MENU_MUSIC = "Musik";
		// MENU_NEXT_AUTO and MULTIPLAYER_POST_MATCH_NEXT both read "Weiter", and
		// MENU_SELECT_ITEM_SHORT and MULTIPLAYER_SELECT_SKIN both read "Wählen". They stay
		// separate keys, so one can be reworded without changing the other.
		Strings.MENU_NEXT_AUTO = "Weiter";
		Strings.MENU_OPTIONS = "Optionen";
		Strings.MENU_PLAY_NOW = "Jetzt spielen";
		Strings.MENU_QUICKMATCH = "Schnelles Match";
		Strings.MENU_QUIT = "Beenden";
		Strings.MENU_QUITCONFIRM = "Willst du wirklich beenden?";
		Strings.MENU_QUITPLAY = "Von den Spieldiensten abmelden?";
		Strings.MENU_RESUME = "Fortsetzen";
		Strings.MENU_SELECTED = "Gewählt";
		Strings.MENU_SELECT_ITEM_SHORT = "Wählen";
		Strings.MENU_SOUND = "Ton";
		Strings.MENU_SUBMISSIONS = "Nebenmissionen";
		Strings.MENU_UPGRADE = "Verbessern";
		Strings.MULTIPLAYER_NICKNAME = "Spitzname";
		Strings.MULTIPLAYER_NICKNAME_INVALID = "Spitzname: höchstens 10 Zeichen.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "Weiter";
		Strings.MULTIPLAYER_SELECT_SKIN = "Wählen";
		Strings.NOT_ENOUGH_CRYSTALS = "Nicht genug Kristalle.";
		Strings.NOT_ENOUGH_GOLD = "Nicht genug Gold.";
		Strings.PAUSE_CHARACTERS = "Helden";
		Strings.PAUSE_HINT = "Tipp";
		Strings.PAUSE_STATS = "Statistik";
		Strings.PAUSE_TUTORIAL_HINT = "Folge den Tipps auf dem Bildschirm, um die Grundlagen zu lernen.";
		Strings.PAUSE_YOUR_MISSION = "Deine Mission";
		// The leading space lets the count go in front: 3 gives "3 Helden besiegt" and 9 gives "9
		// Vasallen besiegt".
		Strings.PM_HEROES_KILLED = " Helden besiegt";
		Strings.PM_MINIONS_KILLED = " Vasallen besiegt";
		Strings.PM_TOWERS_DESTROYED = " Türme zerstört";
		Strings.TRIAL_HERO_NOT_OWNED = "Kaufe diesen Helden, um seine Skins freizuschalten.";
		// The trailing \n starts the list of heroes joined after this text on a new line.
		Strings.TRIAL_TRIAL_OVER_01 = "Die Testphase ist vorbei für:\n";
		Strings.TRIAL_TRIAL_OVER_02 = "Kaufe sie, um weiterzuspielen!";
		Strings.TUTO_INTERFACE_HEROES1 = "Wähle drei Helden für dein Team.";
		Strings.TUTO_INTERFACE_HEROES2 = "Tippe hier, um die Fähigkeiten des Helden zu sehen.";
		Strings.TUTO_INTERFACE_ITEM1 = "Wähle Gegenstände, die deinen Helden im Kampf helfen.";
		Strings.TUTO_INTERFACE_MAP1 = "Wähle die Karte, die du spielen willst.";
		Strings.TUTO_INTERFACE_MAP2 = "Erfülle Nebenmissionen für zusätzliche Belohnungen.";
	}
}
