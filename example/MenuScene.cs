/*
 * Builds the menu scene in code under a UIPanelManager. One Options object, OptionsAnchor, is the
 * script many buttons call, and it holds the labels and sprites those calls change. Build makes
 * the main, options, about and store panels first, then the language and login pop-ups, the sound
 * and the plug-ins, and only then calls BuildSetup from the other half of this class. The order
 * matters: BuildSetup looks up OptionsAnchor by name. The setup buttons and the IAPReferences list
 * fields can be filled only after BuildSetup has made SetUpMatch and the three scroll lists.
 */
using UnityEngine;
using Prime31;

/// <summary>
/// The menu scene: main menu, options, store and match setup (the setup part is in
/// MenuSetupScene.cs).
/// </summary>
public static partial class MenuScene
{
	public static void Build()
	{
		UIPanelManager menu = Make.Add<UIPanelManager>("Menu", null);
		IAPReferences iap = menu.gameObject.AddComponent<IAPReferences>();
		GameObject main = Make.Panel("MainMenu", menu).gameObject;
		GameObject panel = Make.Panel("Options", menu).gameObject;
		GameObject store = Make.Panel("StorePanel", menu).gameObject;
		GameObject about = Make.Panel("About", menu).gameObject;
		menu.initialPanel = main.GetComponent<UIPanel>();

		// Placed at the scene root under the name OptionsAnchor, which BuildSetup finds with
		// GameObject.Find.
		Options o = Make.Add<Options>("OptionsAnchor", null);
		o.isPause = false;
		o.audioClick = Make.Clip("click");
		o.audioBack = Make.Clip("back");
		iap.optionsAnchor = o.gameObject;

		// Main menu: the setup buttons are wired to SetUpMatch once it is built.
		UIBtnChangePanel campaign = Make.Button<UIBtnChangePanel>("BtnCampaign", main, null, "ShowBanner");
		// SetUpMatchManager is the name of the panel BuildSetup adds to this same manager. The
		// button's script stays null until Build assigns SetUpMatch after BuildSetup returns.
		campaign.panel = "SetUpMatchManager";
		o.campaignText = Label(campaign);
		UIBtnChangePanel quick = Make.Button<UIBtnChangePanel>("BtnQuickMatch", main, null, "OnPlayNow");
		quick.panel = "SetUpMatchManager";
		o.quickMatchText = Label(quick);
		Renderer locker = Make.Sprite("Locker", quick.gameObject);
		SpriteText lockText = Make.Label("LockText", quick.gameObject);
		UIBtnChangePanel tutorial = Make.Button<UIBtnChangePanel>("BtnTutorial", main, null, "OnTutorial");
		// Tutorial's panel is MainMenu, unlike the two setup buttons' panel, while its OnTutorial
		// call also goes to SetUpMatch.
		tutorial.panel = "MainMenu";
		o.tutorialText = Label(tutorial);
		o.optionsText = Label(Make.Button("BtnOptions", main, o, "ShowOptions"));
		o.websiteQuitText = Label(Make.Button("BtnQuit", main, o, "Quit"));
		Make.Button("BtnStore", main, o, "ShowStore");
		o.multiplayerText = Label(Make.Button("BtnMultiplayer", main, o, "ShowLogin"));
		PlayServicesMenu play = Make.Add<PlayServicesMenu>("PlayServicesMenu", main);
		play.buttons = new GameObject[]
		{
			Make.Button("BtnLeaderboards", play.gameObject, o, "GetLeaderBoards").gameObject,
			Make.Button("BtnAchievements", play.gameObject, o, "GetAchievements").gameObject,
			Make.Button("BtnSignOut", play.gameObject, o, "SignOutPlay").gameObject
		};
		Make.Button("BtnSignIn", main, o, "SignInPlay");

		// Options panel.
		UIButton sound = Make.Button("BtnSound", panel, o, "SetSoundFx");
		o.soundText = Label(sound);
		o.spriteSoundFXOn = Make.Sprite("On", sound.gameObject);
		o.spriteSoundFXOff = Make.Sprite("Off", sound.gameObject);
		UIButton music = Make.Button("BtnMusic", panel, o, "SetMusic");
		o.musicText = Label(music);
		o.spriteMusicOn = Make.Sprite("On", music.gameObject);
		o.spriteMusicOff = Make.Sprite("Off", music.gameObject);
		UIButton notification = Make.Button("BtnNotification", panel, o, "ChangeNotification");
		o.notificationText = Label(notification);
		o.notificationOn = Make.Sprite("On", notification.gameObject);
		o.notificationOff = Make.Sprite("Off", notification.gameObject);
		UIButton language = Make.Button("BtnLanguage", panel, o, "AskChangeLanguage");
		o.languageText = Label(language);
		o.languageButton = language.gameObject;
		UIBtnChangePanel aboutButton = Make.Button<UIBtnChangePanel>("BtnAbout", panel, o, "ReactivateAbout");
		aboutButton.panel = "About";
		o.aboutSpriteText = Label(aboutButton);
		UIButton restore = Make.Button("BtnRestore", panel, o, "RestorePurchases");
		o.restoreText = Label(restore);
		// restoreButton and disableAds are non-public fields of Options, so Set fills them by
		// reflection.
		Set(o, "restoreButton", restore.gameObject);
		UIButton noAds = Make.Button("BtnNoAds", panel, o, "DisableBanner");
		o.noAdsText = Label(noAds);
		Set(o, "disableAds", noAds.gameObject);
		o.resetDataButton = Make.Button("BtnResetData", panel, o, "DeleteSave").gameObject;
		UIButton website = Make.Button("BtnWebsite", panel, o, "Website");
		o.moreGamesWebsiteText = Label(website);
		o.moreGames = website.gameObject;
		Make.Button("BtnTwitter", panel, o, "Twitter");
		Make.Button("BtnFacebook", panel, o, "Facebook");
		Make.Button("BtnEmail", panel, o, "Email");
		o.backButton = Make.Button<UIBtnChangePanel>("BtnBack", panel, o, "BackToMainMenu");
		o.optionsBackText = Label(o.backButton);
		o.btnBackFrame = Make.Sprite("BtnBackFrame", panel).gameObject;

		// About panel: the text's parent is the list item that AddToList puts in the list.
		o.aboutThisGameText = Make.Label("Title", about);
		o.aboutList = Make.Add<UIScrollList>("AboutList", about);
		GameObject aboutItem = Make.Add<UIListItemContainer>("AboutItem", about).gameObject;
		o.aboutText = Make.Label("AboutText", aboutItem);
		o.aboutText.maxWidth = 600f;
		UIButton aboutBack = Make.Button("BtnBack", about, o, "ScrollBackAbout");

		// Store panel.
		o.level = Make.Label("Level", store);
		o.gold = Make.Label("Gold", store);
		o.crystals = Make.Label("Crystals", store);
		UIButton storeBack = Make.Button("BtnBack", store, o, "BackFromStore");

		// Language pop-up (hidden at z -2000): nine languages in the order of ChangeLanguage.
		o.languagePopUp = Make.Object("LanguagePopUp", o.gameObject, -2000f).transform;
		GameObject popUp = o.languagePopUp.gameObject;
		o.languagePopUpScrollList = Make.Add<UIScrollList>("LanguageList", popUp);
		// Each name's place becomes its LanguageOption.index, from 0 for English to 8 for the
		// last.
		string[] names = { "English", "Português", "Русский", "中文", "Español", "Français", "日本語", "Deutsch", "한국어" };
		for (int i = 0; i < names.Length; i++)
		{
			// Each list item carries its own UIButton, labelled with the name, that calls
			// SelectLanguage on its LanguageOption; items are added to the scroll list in order.
			GameObject item = Make.Add<UIListItemContainer>("Language" + i, o.languagePopUpScrollList.gameObject).gameObject;
			LanguageOption option = item.AddComponent<LanguageOption>();
			option.index = i;
			UIButton b = item.AddComponent<UIButton>();
			b.scriptWithMethodToInvoke = option;
			b.methodToInvoke = "SelectLanguage";
			b.Text = names[i];
			o.languagePopUpScrollList.AddItem(item.GetComponent<UIListItemContainer>());
		}
		Make.Button("BtnConfirm", popUp, o, "ChangeLanguage");
		UIButton languageBack = Make.Button("BtnBack", popUp, o, "BackFromLanguage");

		// Login pop-up (hidden far off on every axis, as DismissLogin leaves it).
		o.loginPopUp = Make.Object("LoginPopUp", o.gameObject).transform;
		// This sets the world position, not the local one, so the pop-up sits at (-3000, -3000,
		// -3000) wherever OptionsAnchor is.
		o.loginPopUp.position = new Vector3(-3000f, -3000f, -3000f);
		GameObject login = o.loginPopUp.gameObject;
		o.nicknameTitleText = Make.Label("Title", login);
		o.nicknameInfoText = Make.Label("Info", login);
		UIButton field = Make.Button("NicknameField", login, o, "EnterNickname");
		o.nicknameFieldText = Label(field);
		o.loginConnectBtnText = Label(Make.Button("BtnConnect", login, o, "StartClientMultiplayer"));
		o.loginCancelBtnText = Label(Make.Button("BtnCancel", login, o, "DismissLogin"));

		// The three Back labels, in the order about, store, language.
		o.backText = new SpriteText[] { Label(aboutBack), Label(storeBack), Label(languageBack) };

		// Sound, the listener and the device and service plug-ins.
		Make.Audio("menu_music", "ambient");
		Make.Add<AudioListener>("AudioListener", null);
		Make.Add<Etcetera>("Etcetera", null);
		Make.Add<FacebookPlugin>("FacebookManager", null);
		Make.Add<TwitterPlugin>("TwitterManager", null);
		Make.Add<GameCenter>("GameCenter", null);

		// Must run after OptionsAnchor exists. BuildSetup takes its Options by name and otherwise
		// gives its store buttons a null script.
		SetUpMatch setup = BuildSetup(menu);
		campaign.scriptWithMethodToInvoke = setup;
		quick.scriptWithMethodToInvoke = setup;
		tutorial.scriptWithMethodToInvoke = setup;
		setup.quickMatchButton = quick;
		setup.quickMatchLocker = locker;
		setup.quickMatchLockText = lockText;
		// GameObject.Find sees only active objects. The three lists are active root objects made
		// by BuildSetup, so these lookups can succeed only after it.
		iap.mapScrollList = GameObject.Find("MapScroller");
		iap.heroScrollList = GameObject.Find("HeroScrollList");
		iap.itemScrollList = GameObject.Find("ItemScrollList");
	}

	/// <summary>
	/// Every button label in this scene is a child named Text of its button.
	/// </summary>
	static SpriteText Label(UIButton button)
	{
		return Make.Label("Text", button.gameObject);
	}

	// A private inspector field ([SerializeField]).
	static void Set(Options o, string field, object value)
	{
		// GetField returns null for a name Options lacks, and SetValue on that null throws
		// NullReferenceException. A value of the wrong type makes SetValue throw
		// ArgumentException.
		typeof(Options).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(o, value);
	}
}
