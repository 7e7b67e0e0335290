/*
 * Runs the first screen of the game and hands off to the menu, or on a first play to the initial
 * scene. Start keeps the object across scene loads, requests store products, zeroes a set of saved
 * flags, starts Heyzap ads and may try a silent Play Games sign-in. If no language has been saved,
 * it shows the language picker; otherwise it loads the saved language and calls StartGame after
 * two seconds. Each language's Load method saves that choice, loads its strings and calls
 * StartGame. StartGame marks the language as chosen and schedules LoadLevel, which loads the scene
 * and fades to black; this object is destroyed once faded.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using Heyzap;

public class SplashScreen : MonoBehaviour {
	
	public GameObject multilanguageGroup;
	public GameObject blackScreenMultiLanguage;
	public SpriteText loadingText;
	public FontSelector loadingTextFontSelector;
	public GameObject gameCenterPopUp;
	//sceneToLoad inicial é o LEVEL_MENU, mas caso seja a primeira vez que o jogador joga, será alterado para o LEVEL_INITIAL_SCENE
	private string SceneToLoad = Constants.LEVEL_MENU;

	// Use this for initialization
	void Start () {
		
		// Kept alive across Application.LoadLevel so the fade can still call FadedToBlack on it,
		// where it destroys itself.
		DontDestroyOnLoad (gameObject);
		// A null result leaves Constants.iapList unchanged.
		IAPManager.instance.RequestProduct (IAPManager.products, delegate(Dictionary<string, IAPProduct> dic) {
			if(dic != null){
				Constants.iapList = dic;
			}
		});

		// These flags are reset to 0 on every launch.
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0, true);
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_GET_CRYSTAL_CURRENCY, 0, true);
		Profile.instance.Save(SaveKey.UNLOCKED_HEROES_DATA_RECEIVED, 0, true);
		Profile.instance.Save(SaveKey.UNLOCKED_SINGLE_HERO_DATA_RECEIVED, 0, true);
		Profile.instance.Save(SaveKey.ITEMSPACK_DATA_RECEIVED, 0, true);
		Profile.instance.Save (SaveKey.ITEMSPACK_DATA_RECEIVED_ATTACKER, 0, true);
		Profile.instance.Save (SaveKey.ITEMSPACK_DATA_RECEIVED_HEALER, 0, true);
		Profile.instance.Save (SaveKey.ITEMSPACK_DATA_RECEIVED_REGALIA, 0, true);

		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_DISABLE_AUTOMATIC_FETCHING);
		HZVideoAd.fetch();
		// Each show or failure fetches a new video, so one is ready next time. Audio is paused
		// while the ad plays, and a hidden ad of the crystals type grants 2 crystals.
		HZVideoAd.setDisplayListener(delegate(string adState, string adTag) {
			if(adState == "failed" || adState == "show"){
				HZVideoAd.fetch();
			}
			if(adState == "audio_starting") AudioListener.pause = true;
			if(adState == "audio_finished") AudioListener.pause = false;
			if(adState == "hide" && AdsManager.type == AdsManager.Type.crystals) Profile.instance.AddCrystals(2, false);

			// On failure, a crystals request shows a not-ready message, while a plain ad request
			// falls back to an interstitial.
			if(adState == "failed"){
				if(AdsManager.type == AdsManager.Type.crystals)
					PopUpManager.instance.ShowMessage(Strings.ADCOLONY_NOTREADY);
				
				if(AdsManager.type == AdsManager.Type.showad)
					HZInterstitialAd.show();
			}
		});

		HZInterstitialAd.fetch();
		// Same refetch and audio handling for interstitials, refetching with the ad's tag.
		HZInterstitialAd.setDisplayListener(delegate(string adState, string adTag) {
			if(adState == "failed" || adState == "show"){
				HZInterstitialAd.fetch(adTag);
			}
			if(adState == "audio_starting") AudioListener.pause = true;
			if(adState == "audio_finished") AudioListener.pause = false;
		});
		
		//LOGIN NO PP
		if(PlayerPrefs.GetInt("PP_attemptSilent", 1) == 1)
			PlayGameServices.attemptSilentAuthentication();
		
		// 0 means no language has been saved yet. The transition effect's input blocker, if
		// present, is switched off and the picker is shown, and StartGame waits for a language
		// choice instead of the two-second Invoke.
		if(Profile.instance.RestoreInt (SaveKey.CONFIG_CHOSEN_LANGUAGE) == 0){
			if(SceneTransitionEffect.instance != null && SceneTransitionEffect.instance.blockInput != null){
				SceneTransitionEffect.instance.blockInput.SetActive(false);
			}
			multilanguageGroup.SetActive(true);
			blackScreenMultiLanguage.SetActive(true);
		}else{
			LoadLanguage();
			Invoke("StartGame", 2f);
			multilanguageGroup.SetActive(false);
			blackScreenMultiLanguage.SetActive(false);
		}

	}

	#region Loads Languages
	/// <summary>
	/// Saving this language's own flag lets LoadLanguage find it on later launches.
	/// </summary>
	private void LoadPortuguese(){
		Constants.LANGUAGE = Constants.LANGUAGES.PORTUGUESE;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 1, true);
		LoadLanguage();
		StartGame();
	}	
	private void LoadEnglish(){
		Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
		LoadLanguage();
		StartGame();
	}
	private void LoadRussian(){
		Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_RUSSIAN, 1, true);
		LoadLanguage();
		StartGame();
	}
	private void LoadChinese(){
		Constants.LANGUAGE = Constants.LANGUAGES.CHINESE;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_CHINESE, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	private void LoadJapanese(){
		Constants.LANGUAGE = Constants.LANGUAGES.JAPANESE;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_JAPANESE, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	private void LoadFrench(){
		Constants.LANGUAGE = Constants.LANGUAGES.FRENCH;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_FRENCH, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	private void LoadSpanish(){
		Constants.LANGUAGE = Constants.LANGUAGES.SPANISH;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_SPANISH, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	private void LoadGerman(){
		Constants.LANGUAGE = Constants.LANGUAGES.GERMAN;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_GERMAN, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	private void LoadKorean(){
		Constants.LANGUAGE = Constants.LANGUAGES.KOREAN;
		Profile.instance.Save (SaveKey.CONFIG_LANGUAGE_KOREAN, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	/// <summary>
	/// The first flag saved as 1 wins, checked in the order English, Portuguese, Russian, Chinese,
	/// Japanese, French, Spanish, German, Korean. With none set, Constants.LANGUAGE keeps its
	/// current value. The matching string table is then loaded.
	/// </summary>
	private void LoadLanguage(){
		if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_ENGLISH) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_PORTUGUESE) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.PORTUGUESE;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_RUSSIAN) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_CHINESE) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.CHINESE;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_JAPANESE) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.JAPANESE;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_FRENCH) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.FRENCH;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_SPANISH) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.SPANISH;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_GERMAN) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.GERMAN;
		else if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_KOREAN) == 1)
			Constants.LANGUAGE = Constants.LANGUAGES.KOREAN;
		
		if(Constants.LANGUAGE == Constants.LANGUAGES.ENGLISH)
			StringsEN.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.PORTUGUESE)
			StringsPT.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.CHINESE)
			StringsCN.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.FRENCH)
			StringsFR.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.GERMAN)
			StringsDE.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.JAPANESE)
			StringsJP.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.KOREAN)
			StringsKR.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.RUSSIAN)
			StringsRU.LoadLanguage();
		else if(Constants.LANGUAGE == Constants.LANGUAGES.SPANISH)
			StringsES.LoadLanguage();

		// The loading label is set after a 0.05-second delay, once its font selector has been
		// enabled.
		if(loadingText != null){
			loadingTextFontSelector.enabled = true;
       		Invoke ("SetLoadingText", 0.05f);
		}
	}

	void SetLoadingText(){
		loadingText.Text = Strings.LOADING;
	}
	#endregion

	//loadscene
	private void StartGame(){
		// Saving 1 here makes later launches skip the picker.
		Profile.instance.Save(SaveKey.CONFIG_CHOSEN_LANGUAGE, 1, true);
		multilanguageGroup.SetActive(false);
		blackScreenMultiLanguage.SetActive(false);

		int firstGameplay = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY);
		// On the first play, gold and crystals are granted, the tutorial setup is scheduled and
		// the target scene switches from the menu to the initial scene.
		if(firstGameplay < 1)
		{
			Profile.instance.Save(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1, true);
			
			Profile.instance.AddGold(2130706432, true);
			Profile.instance.AddCrystals(2130706432, true);
				Invoke("LoadTutorial", 0.1f);
			SceneToLoad = Constants.LEVEL_INITIAL_SCENE;
		}

		Invoke("LoadLevel", 0.1f);
	}

	private void LoadLevel(){
		BackButtonManager.instance.ResetButtonFunction();

		// The scene load is started before the fade; the fade is given this object and the name of
		// FadedToBlack.
		Application.LoadLevel(SceneToLoad);

		SceneTransitionEffect.instance.FadeToBlack(gameObject, "FadedToBlack");

	}

	private void FadedToBlack(){
		Destroy (gameObject);
	}

	/// <summary>
	/// Fills MapInfoLoader's static fields with a fixed tutorial match: one enemy hero config,
	/// player levels 5, 4 and 3 against enemy level 1, and no enemy level-up times. It then asks
	/// LoadingManager for the initial scene.
	/// </summary>
	private void LoadTutorial(){
		Debug.Log ("load Tutorial");
		BackButtonManager.instance.ResetButtonFunction();

		MapInfoLoader.hint = Strings.PAUSE_TUTORIAL_HINT;
		MapInfoLoader.victoryBonus = 10;
		MapInfoLoader.isQuickMatch = false;
		
		MapInfoLoader.stageName = "tutorial";
		MapInfoLoader.unityMap = "Map2";
		MapInfoLoader.matchTime = 360;	// 10m = 600s 5m = 300s 2m30s = 150s
		MapInfoLoader.id = -1;
		
		MapInfoLoader.illumination = MapInfoLoader.IluminationKind.DAY;
		
		MapInfoLoader.primaryObjective = MapInfoLoader.PrimaryObjective.TUTORIAL; // skip second objective and get win or defeat inside the objective script
		MapInfoLoader.secondaryObjectiveOne = MapInfoLoader.SecondaryObjective.INVENCIBILITY;
		MapInfoLoader.secondaryObjectiveTwo = MapInfoLoader.SecondaryObjective.DOMINANCE;
		
		MapInfoLoader.enemyHeroNameObjective = "enemyHeroNameObjective";
		
		// A new list on each call, so repeated runs don't stack enemy heroes.
		MapInfoLoader.enemyHeroes = new List<HeroConfig>();
		
		MapInfoLoader.enemyHeroes.Add(new HeroConfig("02Paladin",1, 1, new HeroConfig.HERO_ATTRIBUTES(0f, 0f, 0f, 0f, 0f, 0f), null ));
		
		MapInfoLoader.killsHeroQuantityObjective = 4;
		MapInfoLoader.killsSpreeQuantityObjective = 10;
		MapInfoLoader.dominanceObjective = 4;
		
		MapInfoLoader.secondaryDescription1 = string.Empty;
		MapInfoLoader.secondaryDescription2 = string.Empty;
		MapInfoLoader.secondaryBigDescription1 = string.Empty;
		MapInfoLoader.secondaryBigDescription2 = string.Empty;
		
		MapInfoLoader.minionMeleeId = "MinionBlue";
		MapInfoLoader.minionRangedId = string.Empty;
		MapInfoLoader.enemyMinionMeleeId = "MinionRed";
		MapInfoLoader.enemyMinionRangedId = string.Empty;
		
		MapInfoLoader.sourceLevel = 5;
		MapInfoLoader.towerLevel = 4;
		MapInfoLoader.minionLevel = 3;
		
		MapInfoLoader.enemySourceLevel = 1;
		MapInfoLoader.enemyTowerLevel = 1;
		MapInfoLoader.enemyMinionLevel = 1;
		
		MapInfoLoader.enemyLevelUpTimeSource = 0;
		MapInfoLoader.enemyLevelUpTimeTower = 0;
		MapInfoLoader.enemyLevelUpTimeMinion = 0;
		MapInfoLoader.enemyLevelUpTimeHeroes = 0;
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, false, false, false);
	}
}
