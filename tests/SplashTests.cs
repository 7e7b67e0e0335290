/*
 * Covers the splash scene. A first launch shows the language picker and starts the ad and sign-in
 * services. Picking a language saves it, sets the loading text and loads the tutorial. A later
 * launch reuses the saved language and moves on to the menu, where Escape is checked at different
 * moments.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
	[Fact]
	public void FirstLaunchShowsThePickerAndStartsTheServices()
	{
		IAP.TestCatalogue.Add(new IAPProduct { productId = "lh_unlock_heroes", price = "$1.99" });
		Launch();
		Assert.True(Find("SplashScreen/MultiLanguageGroup").activeSelf);
		Assert.False(SceneTransitionEffect.instance.blockInput.activeSelf);
		Assert.False(LoadingManager.instance.loadingScreen.activeSelf);
		Assert.Equal("$1.99", Constants.iapList["lh_unlock_heroes"].price);
		Assert.True(Logged("HeyzapAds.start"));
		Assert.True(Logged("PlayGameServices.attemptSilentAuthentication"));

		// Setting PP_attemptSilent to 0 stops the next launch from trying a silent sign-in.
		PlayerPrefs.SetInt("PP_attemptSilent", 0);
		Host.Log.Clear();
		Launch();
		Assert.False(Logged("attemptSilentAuthentication"));
	}

	[Theory]
	[InlineData("English", SaveKey.CONFIG_LANGUAGE_ENGLISH, "Loading")]
	[InlineData("Portuguese", SaveKey.CONFIG_LANGUAGE_PORTUGUESE, "Carregando")]
	[InlineData("Russian", SaveKey.CONFIG_LANGUAGE_RUSSIAN, "Загрузка")]
	[InlineData("Chinese", SaveKey.CONFIG_LANGUAGE_CHINESE, "加载")]
	[InlineData("Spanish", SaveKey.CONFIG_LANGUAGE_SPANISH, "Cargando")]
	[InlineData("French", SaveKey.CONFIG_LANGUAGE_FRENCH, "Chargement")]
	[InlineData("Japanese", SaveKey.CONFIG_LANGUAGE_JAPANESE, "ロード")]
	[InlineData("German", SaveKey.CONFIG_LANGUAGE_GERMAN, "Lädt")]
	[InlineData("Korean", SaveKey.CONFIG_LANGUAGE_KOREAN, "로딩")]
	public void ChoosingALanguageSavesItAndStartsTheTutorial(string language, string flag, string loading)
	{
		Launch();
		Run("tap SplashScreen/MultiLanguageGroup/Btn" + language);
		Assert.Equal(1, Profile.instance.RestoreInt(flag));
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.CONFIG_CHOSEN_LANGUAGE));
		// The loaded language's loading text must contain the expected word, and the splash label
		// shows it a moment later.
		Assert.Contains(loading, Strings.LOADING);
		Run("wait 0.05");
		Assert.Equal(Strings.LOADING, Get<SpriteText>("SplashScreen/LoadingText").Text);
		// The first choice seeds gold and crystals with this same amount.
		Assert.Equal(2130706432, Profile.instance.RestoreInt("_gold"));
		Assert.Equal(2130706432, Profile.instance.RestoreInt("_crystals"));
		Run("wait 0.2");
		Assert.Equal(Constants.LEVEL_INITIAL_SCENE, Host.CurrentScene);
		Assert.Equal("tutorial", MapInfoLoader.stageName);
		Assert.Equal(MapInfoLoader.PrimaryObjective.TUTORIAL, MapInfoLoader.primaryObjective);
		// The tutorial stage loads with id -1 and the tutorial objective.
		Assert.Equal(-1, MapInfoLoader.id);
	}

	[Fact]
	public void LaterLaunchLoadsTheSavedLanguageAndGoesToTheMenu()
	{
		Launch();
		Run("tap SplashScreen/MultiLanguageGroup/BtnGerman", "wait 1");
		// English is put back in memory, so the relaunch has to read German from the profile.
		Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
		StringsEN.LoadLanguage();

		Launch();
		Assert.False(Get<SplashScreen>("SplashScreen").multilanguageGroup.activeSelf);
		Assert.Equal(Constants.LANGUAGES.GERMAN, Constants.LANGUAGE);
		Assert.False(BackButtonManager.instance.enabled);
		// At 1.9 seconds the splash is still up. Escape right after the menu loads shows no
		// pop-up, while Escape another 1.2 seconds later asks to quit.
		Run("wait 1.9");
		Assert.Equal(Scenes.SPLASH, Host.CurrentScene);
		Run("wait 0.3", "key Escape");
		Assert.Equal(Constants.LEVEL_MENU, Host.CurrentScene);
		Assert.False(PopUpManager.instance.onScreen);
		Run("wait 1.2", "key Escape");
		Assert.True(Logged("PopUp: " + Strings.MENU_QUITCONFIRM));
	}
}
