/*
 * Drives the main menu through the console driver and checks saved option states and labels, the
 * sound, music and notification switches, the about list, panel changes and the back key, language
 * change, quit, links, game services, nickname entry, the store, the date warning, a canceled
 * no-ads purchase and DeleteSave. Each test reaches the menu with Menu, which saves the keys of a
 * later launch and relaunches, so calling it again in a test restarts on the same preferences to
 * check what was kept. Switches are read from which of their On and Off children renders.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	// A later launch in that language, run until the menu has started and the fade has ended.
	void Menu(string language = SaveKey.CONFIG_LANGUAGE_ENGLISH, string wait = "wait 3.5")
	{
		// These three keys make the launch a later one, which goes to the menu instead of the
		// language choice and tutorial match that MatchTests start from.
		Profile.instance.Save(SaveKey.CONFIG_CHOSEN_LANGUAGE, 1, true);
		Profile.instance.Save(language, 1, true);
		Profile.instance.Save(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1, true);
		Launch();
		Run(wait);
	}

	static bool On(string path)
	{
		return Find(path).renderer.enabled;
	}

	/// <summary>
	/// Counts log lines, for messages that must appear exactly once.
	/// </summary>
	static int Count(string text)
	{
		return Host.Log.Count(l => l.Contains(text));
	}

	[Fact]
	public void StartShowsTheLabelsAndTheSavedStates()
	{
		// Sound saved off and a no-ads purchase on record: the menu must show sound off, hide the
		// no-ads button and offer restore.
		Profile.instance.Save(SaveKey.CONFIG_SOUNDFX_OFF, 1, true);
		IAP.androidPurchasedItems.Add(new GooglePurchase { productId = "lh_no_ads" });
		Menu(SaveKey.CONFIG_LANGUAGE_PORTUGUESE);
		Assert.Equal("Campanha", Get<SpriteText>("BtnCampaign/Text").Text);
		Assert.Equal(Strings.MENU_OPTIONS, Get<SpriteText>("BtnOptions/Text").Text);
		Assert.Equal(Strings.MENU_BACK, Get<SpriteText>("StorePanel/BtnBack/Text").Text);
		Assert.Equal(Strings.ABOUT, Get<SpriteText>("AboutText").Text);
		Assert.True(On("BtnSound/Off") && !On("BtnSound/On"));
		Assert.True(On("BtnMusic/On") && !On("BtnMusic/Off"));
		Assert.True(On("BtnNotification/On") && !On("BtnNotification/Off"));
		Assert.NotNull(GameObject.Find("BtnRestore"));
		Assert.Null(GameObject.Find("BtnNoAds"));
		NoErrors();

		// Restore is hidden once IAP_RESTORED is 1, and also when no purchase is on record.
		Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 0, true);
		Profile.instance.Save(SaveKey.IAP_RESTORED, 1, true);
		Menu(SaveKey.CONFIG_LANGUAGE_PORTUGUESE);
		Assert.True(On("BtnNotification/Off") && !On("BtnNotification/On"));
		Assert.Null(GameObject.Find("BtnRestore"));

		Profile.instance.Save(SaveKey.IAP_RESTORED, 0, true);
		IAP.androidPurchasedItems.Clear();
		Menu(SaveKey.CONFIG_LANGUAGE_PORTUGUESE);
		Assert.Null(GameObject.Find("BtnRestore"));
	}

	[Fact]
	public void SoundEffectsTurnOffAndOnAndHoldAfterARestart()
	{
		Menu();
		// The log is cleared so the click check covers only this tap: switching sound off plays no
		// click, switching it on plays one.
		Host.Log.Clear();
		Run("tap Menu/Options/BtnSound");
		Assert.True(On("BtnSound/Off") && !On("BtnSound/On"));
		Assert.False(AudioManager.instance.isSoundFX);
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.CONFIG_SOUNDFX_OFF));
		Assert.False(Logged("Audio: play click"));

		// The relaunch must read sound off back from the saved key.
		Menu();
		Assert.False(AudioManager.instance.isSoundFX);
		Assert.True(On("BtnSound/Off"));
		Run("tap Menu/Options/BtnSound");
		Assert.True(AudioManager.instance.isSoundFX && On("BtnSound/On"));
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.CONFIG_SOUNDFX_OFF));
		Assert.True(Logged("Audio: play click"));
	}

	[Fact]
	public void MusicTurnsOffAndOnWithTheAmbientLoop()
	{
		Menu();
		AudioSource music = AudioManager.instance.musicSource;
		Assert.Equal("menu_music", music.clip.name);
		Run("tap Menu/Options/BtnMusic");
		Assert.True(On("BtnMusic/Off") && !On("BtnMusic/On"));
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.CONFIG_MUSIC_OFF));
		// Music off does not stop the music source: it loops the ambient clip at 0.5, and turning
		// sound off then brings even that to 0.
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("ambient", music.clip.name);
		Assert.Equal(0.5f, music.volume);
		Run("tap Menu/Options/BtnSound");
		Assert.Equal(0f, music.volume);

		Menu();
		music = AudioManager.instance.musicSource;
		Assert.False(AudioManager.instance.isMusic);
		Assert.True(On("BtnMusic/Off"));
		Run("tap Menu/Options/BtnMusic");
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.CONFIG_MUSIC_OFF));
		Assert.Equal("menu_music", music.clip.name);
		Assert.Equal(0.5f, music.volume);
		Assert.True(On("BtnMusic/On"));
	}

	[Fact]
	public void NotificationsFlipAndRegister()
	{
		Menu();
		// Notifications start on, so the first tap saves 0 and unregisters, the second saves 1 and
		// registers.
		Run("tap Menu/Options/BtnNotification");
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON));
		Assert.True(On("BtnNotification/Off") && !On("BtnNotification/On"));
		Assert.True(Logged("Etcetera.UnregisterForNotifications"));
		Run("tap Menu/Options/BtnNotification");
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON));
		Assert.True(On("BtnNotification/On"));
		Assert.True(Logged("Etcetera.RegisterForNotifications"));
	}

	[Fact]
	public void AboutJoinsItsListAndOpensAndCloses()
	{
		// Only 2 s are waited, then 0.02 s steps until the menu is current, to catch the about
		// list filling: still empty 0.5 s later with the text set to width 300, holding AboutItem
		// one step after.
		Menu(wait: "wait 2");
		for (int i = 0; i < 20 && Host.CurrentScene != Constants.LEVEL_MENU; i++)
			Run("wait 0.02");
		UIScrollList list = Get<UIScrollList>("AboutList");
		Run("wait 0.5");
		Assert.Equal(0, list.Count);
		Assert.Equal(300f, Get<SpriteText>("AboutText").maxWidth);
		Run("wait 0.02");
		Assert.Equal("AboutItem", list.GetItem(0).gameObject.name);

		Run("wait 1", "tap Menu/MainMenu/BtnOptions", "tap Menu/Options/BtnAbout");
		Assert.Equal("About", Get<UIPanelManager>("Menu").CurrentPanel.name);
		// The list is scrolled to 0.7, and leaving About with the back key must reset it to 0.
		list.ScrollListTo(0.7f);
		Run("key Escape");
		Assert.Equal("Options", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Assert.Equal(0f, list.ScrollPosition);
		// About's Back button returns to Options, whose back key then returns to MainMenu.
		Run("tap Menu/Options/BtnAbout", "tap Menu/About/BtnBack", "key Escape");
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		NoErrors();
	}

	[Fact]
	public void OptionsAndTheBackKey()
	{
		Menu();
		PopUpFrame confirmation = PopUpManager.instance.confirmationFrame;
		Run("tap Menu/MainMenu/BtnOptions");
		Assert.Equal("Options", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Run("tap Menu/Options/BtnBack");
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Run("tap Menu/MainMenu/BtnOptions", "key Escape");
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		// Back on MainMenu asks to quit (popup at z -190); a second back closes it (z -2000)
		// without quitting, and the question is logged only once.
		Run("key Escape");
		Assert.Equal(-190f, confirmation.transform.position.z);
		Run("key Escape");
		Assert.Equal(-2000f, confirmation.transform.position.z);
		Assert.Equal(1, Count("PopUp: " + Strings.MENU_QUITCONFIRM));
		Assert.False(Host.QuitRequested);

		Run("tap Menu/MainMenu/BtnCampaign");
		Assert.True(InterfaceTutorial.instance.showingTutorial);
		Host.Log.Clear();
		// With the campaign tutorial showing, back must land on SetUpMatchManager and log nothing.
		Run("key Escape");
		Assert.Equal("SetUpMatchManager", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Assert.Empty(Host.Log);
	}

	[Fact]
	public void LanguageIsPickedSavedAndTheMenuReloads()
	{
		Menu();
		Transform popUp = Find("LanguagePopUp").transform;
		Run("tap Menu/Options/BtnLanguage");
		Assert.Equal(-190f, popUp.position.z);
		// Confirming the item at index 0 closes the popup and loads nothing, while index 2 saves
		// Russian, clears English and reloads the menu in Russian within 2 s.
		Run("tap LanguagePopUp/LanguageList 0", "tap LanguagePopUp/BtnConfirm");
		Assert.Equal(-2000f, popUp.position.z);
		Assert.False(Logged("Loading: "));

		Run("tap Menu/Options/BtnLanguage", "tap LanguagePopUp/LanguageList 2", "tap LanguagePopUp/BtnConfirm");
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_RUSSIAN));
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_ENGLISH));
		Assert.Equal(Constants.LANGUAGES.RUSSIAN, Constants.LANGUAGE);
		Run("wait 2");
		Assert.Equal(Constants.LEVEL_MENU, Host.CurrentScene);
		Assert.Equal(Strings.MENU_CAMPAIGN, Get<SpriteText>("BtnCampaign/Text").Text);
		Assert.Contains("Кампания", Strings.MENU_CAMPAIGN);
		NoErrors();
	}

	[Fact]
	public void QuitAsksThenEndsTheProgram()
	{
		Menu();
		Run("tap Menu/MainMenu/BtnQuit");
		Assert.True(Logged("PopUp: " + Strings.MENU_QUITCONFIRM));
		Assert.False(Host.QuitRequested);
		// Only the popup's OK ends the program.
		Run("tap ConfirmationPopUp/Buttons/BtnOk");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void LinksOpenAndMailSaysWhenItIsNotSetUp()
	{
		Menu();
		// The three links each log their URL; email opens the composer unless the device reports
		// mail off, which brings the not-registered popup instead.
		Run("tap Menu/Options/BtnWebsite", "tap Menu/Options/BtnTwitter", "tap Menu/Options/BtnFacebook", "tap Menu/Options/BtnEmail");
		Assert.True(Logged("OpenURL: https://play.google.com/store/apps/details?id=com.example.game"));
		Assert.True(Logged("OpenURL: http://twitter.com/example_game"));
		Assert.True(Logged("OpenURL: http://www.facebook.com/ExampleGame"));
		Assert.True(Logged("Etcetera.EmailComposer: opened"));
		Assert.False(Logged("PopUp: " + Strings.MAIL_NOT_REGISTERED));
		Run("device mail off", "tap Menu/Options/BtnEmail");
		Assert.True(Logged("PopUp: " + Strings.MAIL_NOT_REGISTERED));
	}

	[Fact]
	public void GameServicesOpenSignInAndSignOut()
	{
		Menu();
		// Sign-out needs the popup's OK; after it the services buttons are gone and
		// PP_attemptSilent is 0, so the next launch makes no silent sign-in attempt.
		Run("tap PlayServicesMenu/BtnLeaderboards", "tap PlayServicesMenu/BtnAchievements", "tap MainMenu/BtnSignIn");
		Assert.True(Logged("PlayGameServices.showLeaderboards"));
		Assert.True(Logged("PlayGameServices.showAchievements"));
		Assert.True(PlayGameServices.isSignedIn());
		Run("tap PlayServicesMenu/BtnSignOut");
		Assert.True(PlayGameServices.isSignedIn());
		Run("tap ConfirmationPopUp/Buttons/BtnOk");
		Assert.False(PlayGameServices.isSignedIn());
		Assert.Null(GameObject.Find("BtnLeaderboards"));
		Assert.Null(GameObject.Find("BtnSignOut"));
		Assert.Equal(0, PlayerPrefs.GetInt("PP_attemptSilent"));

		Menu();
		Assert.False(Logged("attemptSilentAuthentication"));
	}

	[Fact]
	public void NicknameIsTypedCheckedAndKeptInTheAccountId()
	{
		Menu();
		SpriteText field = Get<SpriteText>("NicknameField/Text");
		Run("tap MainMenu/BtnMultiplayer");
		Assert.Equal(-180f, Find("LoginPopUp").transform.position.z);
		// The long name is cut to its first 10 characters and Connect rejects it; "Hero" passes,
		// is kept at the end of the account id and closes the popup to z -3000.
		Run("tap LoginPopUp/BtnConnect", "type Averyveryverylongname", "wait 0.1");
		Assert.Equal("Averyveryv", field.Text);
		Assert.True(Logged("PopUp: " + Strings.MULTIPLAYER_NICKNAME_INVALID));
		Run("tap LoginPopUp/NicknameField", "type Hero", "wait 0.1", "tap LoginPopUp/BtnConnect");
		string id = Profile.instance.RestoString(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID);
		Assert.StartsWith("_|#|#|#|#|_", id);
		Assert.EndsWith("_||||||_Hero", id);
		Assert.Equal(-3000f, Find("LoginPopUp").transform.position.z);
		Run("key Alpha3");
		Assert.True(Logged("Tester3"));

		// After a relaunch the field shows the saved nickname again.
		Menu();
		Run("tap MainMenu/BtnMultiplayer");
		Assert.Equal("Hero", Get<SpriteText>("NicknameField/Text").Text);
	}

	[Fact]
	public void StoreShowsTheAccountAndBackReturns()
	{
		Profile.instance.Save(SaveKey.TUTORIAL_MENU_MAP, 1, true);
		// AddGold and AddCrystals with true set the amounts the store must show, 1234 and 56.
		Profile.instance.AddGold(1234, true);
		Profile.instance.AddCrystals(56, true);
		Menu();
		SetUpMatch setup = Get<SetUpMatch>("SetUpMatchManager");
		Run("tap Menu/MainMenu/BtnCampaign", "tap SetUpMatchManager/BtnStore");
		Assert.Equal("StorePanel", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Assert.Equal("1234", Get<SpriteText>("StorePanel/Gold").Text);
		Assert.Equal("56", Get<SpriteText>("StorePanel/Crystals").Text);
		Assert.Equal(Strings.MENU_LEVEL + setup.accountLevel, Get<SpriteText>("StorePanel/Level").Text);
		// The setup panel is moved to y -5000 while the store shows; each back key then steps one
		// panel back.
		Assert.Equal(-5000f, setup.transform.position.y);
		Run("key Escape");
		Assert.Equal("SetUpMatchManager", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Run("key Escape");
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		NoErrors();
	}

	[Fact]
	public void DateWarningShowsOnceWhenTheSettingIsOff()
	{
		// With automatic time off the date warning shows once at start, and a later
		// CheckAutoDateTime must not show another dialog.
		Run("device autotime off");
		Menu();
		Assert.Equal(1, Count("Dialog: " + Strings.ANDROID_DATE_TIME_WARN_TITLE + " | " + Strings.ANDROID_DATE_TIME_WARN_MESSAGE));
		Run("send OptionsAnchor CheckAutoDateTime");
		Assert.Equal(1, Count("Dialog: "));
	}

	[Fact]
	public void NoAdsPurchaseAnsweredUnpaidChangesNothing()
	{
		Menu();
		// The GameTest constructor makes test purchases fail, so the no-ads purchase is canceled:
		// the waiting popup closes and every preference must match the dump taken before.
		var before = PlayerPrefs.Dump();
		Run("send OptionsAnchor DisableBanner");
		Assert.True(Logged("PopUp: " + Strings.IAP_WAITING));
		Assert.True(Logged("IAP.purchase lh_no_ads: User canceled"));
		Assert.Equal(-2000f, PopUpManager.instance.waitingFrame.transform.position.z);
		Assert.Equal(before, PlayerPrefs.Dump());
	}

	[Fact]
	public void DeleteSaveClearsTheSavedData()
	{
		Menu();
		// DeleteSave empties the preferences completely, the chosen-language key included.
		Run("send OptionsAnchor DeleteSave");
		Assert.Empty(PlayerPrefs.Dump());
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.CONFIG_CHOSEN_LANGUAGE));
	}
}
