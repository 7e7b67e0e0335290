/*
 * Drives both the main menu's options screen and the in-match pause screen from one component,
 * with isPause choosing the mode. Start fills the labels with localized text from Strings and
 * matches the on/off sprites to AudioManager and saved Profile values. In pause mode it also
 * caches the stats, HUD and minimap objects that later calls depend on. Pause, Resume, HideHUD and
 * ShowHUD move the pause panel, set the time scale and toggle the HUD. Each screen change rebinds
 * BackButtonManager so the back key undoes the latest step. Other handlers save settings, switch
 * language, restore purchases and store a multiplayer nickname in Profile.
 */
using UnityEngine;
using System;
using Prime31;

public class Options : MonoBehaviour
{
        /// <summary>
        /// Static, so every instance and other classes share one value, and it keeps its value
        /// across scene loads; Start resets it to false, HideHUD sets it true and both ShowHUD
        /// variants clear it.
        /// </summary>
        public static bool HideInterface = false;

	public AudioClip audioClick;
	public AudioClip audioBack;
	
        /// <summary>
        /// Each on/off pair below is kept mutually exclusive: exactly one renderer of a pair is
        /// enabled after Start or after a toggle.
        /// </summary>
        public Renderer spriteSoundFXOn;
        public Renderer spriteSoundFXOff;

        public Renderer spriteMusicOn;
        public Renderer spriteMusicOff;

        public Renderer notificationOn;
        public Renderer notificationOff;
        
        public SpriteText aboutText;
        public UIScrollList aboutList;
        
        public GameObject resetDataButton;
        public GameObject btnBackFrame;
        
        /// <summary>
        /// In the main menu Start points this button at the "MainMenu" panel; in pause mode it
        /// keeps whatever panel it was given.
        /// </summary>
        public UIBtnChangePanel backButton;
    
        /// <summary>
        /// Selects the mode for the whole component: true for the in-match pause screen, false for
        /// the menu options screen. Pause and AskToMainMenu do nothing unless it is true.
        /// </summary>
        public bool isPause = false;
        /// <summary>
        /// When true, Pause leaves Time.timeScale unchanged, so the match keeps running while the
        /// pause panel is shown.
        /// </summary>
        public bool isMultiplayer = false;
        
        /// <summary>
        /// Set only in the pause branch of Start, so Dismiss, ShowGameStats and Pause need that
        /// branch to have run first.
        /// </summary>
        private Transform myTransform;
        
        /// <summary>
        /// Found by name in Start's pause branch; HideHUD and the ShowHUD variants use it without a
        /// null check.
        /// </summary>
        private GameObject HUDPanel;
        public GameObject switchQualityBtn;
        
        //pause panel        
        public SpriteText btnStatsText;
        public SpriteText btnCharacterText;
        public SpriteText minionsKilled;
        public SpriteText towersDestroyed;
        public SpriteText heroesKilled;
        
        public SpriteText objective0;
        public SpriteText objective1;

	public SpriteText yourMissionTitle;
	public SpriteText subMissionsTitle;
	public SpriteText statsTitle;
	public SpriteText hintTitle;
	public SpriteText hint;
        
        private AIStats aiStats;
        
        /// <summary>
        /// Tracks whether the pause panel is open; Pause reads it to decide between opening and
        /// closing, and Resume clears it.
        /// </summary>
        public bool paused = false;
        /// <summary>
        /// Looked up by name in Start and again in HideHUD if still null; both ShowHUD variants use
        /// it as is.
        /// </summary>
        private GameObject miniMapCam;
        private ItemManager itemManager;
        
        /// <summary>
        /// Holds whichever of three scene objects Start finds first; ChangeNotification and Email
        /// call it without a null check.
        /// </summary>
        private Etcetera etcetera;
        private FacebookPlugin facebookPlugin;
        private TwitterPlugin twitterPlugin;
        
        [SerializeField] private GameObject disableAds;
	[SerializeField] private GameObject restoreButton;
        public GameObject moreGames;
        public GameObject languageButton;
        public SpriteText campaignText;
        public SpriteText quickMatchText;
        public SpriteText tutorialText;
        public SpriteText optionsText;
        public SpriteText websiteQuitText;
        public SpriteText multiplayerText;
        public SpriteText aboutSpriteText;
        public SpriteText languageText;
        public SpriteText musicText;
        public SpriteText soundText;
        public SpriteText notificationText;
        public SpriteText optionsBackText;
        public SpriteText[] backText;
        public SpriteText aboutThisGameText;
	public SpriteText noAdsText;
	public SpriteText moreGamesWebsiteText;
	public SpriteText moreGamesMainMenu;
	public GameObject demonsCrossSprite;
	public SpriteText restoreText;
	public SpriteText resumeText;
	public SpriteText mainMenuText;

	public Transform languagePopUp;
	public UIScrollList languagePopUpScrollList;
        
        //character stats
        private PauseCharacterStats characterStats;
        
        //play account
        public SpriteText level;
        public SpriteText gold;
        public SpriteText crystals;
        private SetUpMatch setupMatch;

	/// <summary>
	/// Seven names selectable with the number keys 1 to 7 in Update; index i corresponds to key
	/// i+1.
	/// </summary>
	private string[] accountIDs = { "Tester1", "Tester2", "Tester3", "Tester4", "Tester5", "Tester6", "Tester7" };
	/// <summary>
	/// Nickname being typed or restored; Update limits it to 10 characters and
	/// StartClientMultiplayer refuses an empty one.
	/// </summary>
	private string inputName = string.Empty;
	private int accountIndex;
	/// <summary>
	/// Non-null only after EnterNickname opens the on-screen keyboard; Update polls it every frame
	/// while it is active.
	/// </summary>
	private iPhoneKeyboard keyboard;
	/// <summary>
	/// Full stored account ID: a generated prefix, the "_||||||_" separator, then the nickname.
	/// </summary>
	string current_full_account_ID = string.Empty;
	public Transform loginPopUp;
	public SpriteText nicknameTitleText;
	public SpriteText nicknameFieldText;
	public SpriteText nicknameInfoText;
	public SpriteText loginConnectBtnText;
	public SpriteText loginCancelBtnText;

	/// <summary>
	/// Looked up lazily by the "Menu" object's name the first time a panel change needs it.
	/// </summary>
	private UIPanelManager menuPanelManager;
	/// <summary>
	/// Name of the panel shown before ShowStore, so BackFromStore can bring it back.
	/// </summary>
	private string previousPanel;
        
        public void PlayClickSound()
	{
		AudioManager.instance.Play(audioClick);
	}
        public void PlayBackSound()
	{
		AudioManager.instance.Play(audioBack);
	}

	/// <summary>
	/// Lets the game keep updating while the application window is not focused.
	/// </summary>
	public void Awake(){ Application.runInBackground = true; }

	public void Start ()
	{
		// Reset here because a static value would otherwise carry over from the previous scene.
		HideInterface = false;
		
		// Character stats exist only when a "PauseCharacter" object is in the scene; otherwise
		// characterStats stays null and ShowCharacterStats does nothing.
		if (GameObject.Find("PauseCharacter") != null)
		characterStats = GameObject.Find("PauseCharacter").GetComponent<PauseCharacterStats>();

                if (disableAds != null)
                {
                        disableAds.SetActive(false);
                }
                
                // Each label is optional, so every assignment is guarded and a missing reference
                // simply keeps its inspector text.
                if (campaignText != null) campaignText.Text = Strings.MENU_CAMPAIGN;
                
                if (quickMatchText != null) quickMatchText.Text = Strings.MENU_QUICKMATCH;
                
                if (tutorialText != null) tutorialText.Text = Strings.LOADING_MISSION_TUTORIAL;
                
                if (optionsText != null) optionsText.Text = Strings.MENU_OPTIONS;
                
                if (websiteQuitText != null) websiteQuitText.Text = Strings.MENU_QUIT;
                
                if (aboutSpriteText != null) aboutSpriteText.Text = Strings.MENU_ABOUT;
                
                if (languageText != null) languageText.Text = Strings.MENU_LANGUAGE;
                
                if (musicText != null) musicText.Text = Strings.MENU_MUSIC;

                if (soundText != null) soundText.Text = Strings.MENU_SOUND;
                
                if(notificationText!= null) notificationText.Text = string.Empty;
                
                if (optionsBackText != null) optionsBackText.Text = Strings.MENU_BACK;

                // Null entries in the array are skipped, so partly filled arrays are allowed.
                if (backText != null)
                {
                        for (int i = 0; i < backText.Length; i++)
                        {
                                if (backText[i] != null)
                                {
                                        backText[i].Text = Strings.MENU_BACK;
                                }
                        }
                }

                if (aboutThisGameText != null) aboutThisGameText.Text = Strings.MENU_ABOUT_THIS_GAME;

                if (noAdsText != null) noAdsText.text = Strings.IAP_RESTORE;
		
		if (moreGamesWebsiteText != null)
		{
			moreGamesWebsiteText.Text = Strings.MENU_DOWNLOAD_IT;
			
			if (moreGamesMainMenu != null)
				moreGamesMainMenu.text = Strings.IAP_RESTORE;
		}

                if (restoreButton != null) restoreText.Text = Strings.IAP_RESTORE;

                if (resumeText != null) resumeText.Text = Strings.MENU_RESUME;

                if (mainMenuText != null) mainMenuText.Text = Strings.MENU_MENU;

                // One IAP_VERSION value relabels the multiplayer button as "more games"; ShowLogin
                // opens a web page instead of the login popup for the same value.
                if (multiplayerText != null)
                {
                        if (Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA_MOBILE)
                        {
                                multiplayerText.Text = Strings.MENU_MORE_GAMES;
                        }
                        else
                        {
                                multiplayerText.Text = Strings.MENU_MULTIPLAYER;
                        }
                }
                
                if (GameObject.Find("FacebookManager") != null)
		facebookPlugin = GameObject.Find("FacebookManager").GetComponent<FacebookPlugin>();                
                if (GameObject.Find("TwitterManager") != null)
                twitterPlugin = GameObject.Find("TwitterManager").GetComponent<TwitterPlugin>();

                // For the YOUWIN and CMA builds, the ad, restore and more-games controls are
                // removed.
                if (Constants.VERSION == Constants.VERSIONS.YOUWIN || Constants.VERSION == Constants.VERSIONS.CMA)
                {
                        BannerDisabled();
                        DisableRestore();
                	Destroy(moreGames);
                }
                
                // The restore button is also removed once a restore has been recorded in Profile,
                // or when the Android purchased-items list is empty.
                if (Profile.instance.RestoreInt(SaveKey.IAP_RESTORED) == 1)
		{
			DisableRestore();
		}

                if (IAP.androidPurchasedItems.Count <= 0)
		{
			DisableRestore();
		}

                // The three names are tried in order, and the first one found supplies the
                // Etcetera component.
                if (GameObject.Find("Etcetera") != null)
                etcetera = GameObject.Find("Etcetera").GetComponent<Etcetera>(); //ios
                else if (GameObject.Find("EtceteraManager") != null)
                etcetera = GameObject.Find("EtceteraManager").GetComponent<Etcetera>(); //ios free
                else if (GameObject.Find("EtceteraAndroidManager") != null)
                etcetera = GameObject.Find("EtceteraAndroidManager").GetComponent<Etcetera>(); //android

                // In the options menu there is no back frame, and back returns to the main menu
                // panel.
                if (!isPause)
                {
                        Destroy(btnBackFrame);
                        backButton.panel = "MainMenu";
                }

                // Any assigned reset-data button is destroyed in both modes and the reference
                // cleared so later code sees null.
                if (resetDataButton != null)
                {
                        Destroy(resetDataButton);
                        resetDataButton = null;
                }
                
                // Notification settings are only handled in the menu. On the first menu start
                // ever, the first-check flag is written and notifications default to on.
                if (!isPause)
                {
                        if (Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_FIRSTCHECK) != 1)
                        {
                                Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_FIRSTCHECK, 1, true);
                                Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 1, true);
                        }
                
                        if (Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON) == 1)
                        {
                                notificationOn.enabled = true;
                                notificationOff.enabled = false;
                        }
                        else
                        {
                                notificationOn.enabled = false;
                                notificationOff.enabled = true;
                        }
                }

                // Sprites mirror AudioManager's current state, not a saved Profile value.
                if (AudioManager.instance.isSoundFX)
                {
                        spriteSoundFXOn.enabled = true;
                        spriteSoundFXOff.enabled = false;
                }
                else
                {
                        spriteSoundFXOn.enabled = false;
                        spriteSoundFXOff.enabled = true;
                }

                if (AudioManager.instance.isMusic)
                {
                        spriteMusicOn.enabled = true;
                        spriteMusicOff.enabled = false;
                }
                else
                {
                        spriteMusicOn.enabled = false;
                        spriteMusicOff.enabled = true;
                }

                // Menu mode prepares the about text; pause mode sets up the pause labels and hides
                // the panel.
                if (!isPause)
                {
                        // Halves the width on every Start, so a width of 800 set in the inspector
                        // becomes 400.
                        aboutText.maxWidth = aboutText.maxWidth / 2;
                        aboutText.Text = Strings.ABOUT;
                        // The about item is added to the scroll list half a second later through
                        // AddToList, not during Start.
                        Invoke("AddToList", 0.5f);
                }
                else
                {
                        btnStatsText.Text = "[" + Strings.PAUSE_STATS + "]";
                        btnCharacterText.Text = Strings.PAUSE_CHARACTERS;
                        
                        yourMissionTitle.Text = Strings.PAUSE_YOUR_MISSION;
                        subMissionsTitle.Text = Strings.MENU_SUBMISSIONS;
                        statsTitle.Text = Strings.PAUSE_STATS;
                        hintTitle.Text = Strings.PAUSE_HINT;
                        // Cached before Dismiss runs 0.1 seconds later, since Dismiss moves
                        // myTransform.
                        myTransform = transform;
                        Invoke("Dismiss", 0.1f);
                        
                        // Looked up by name without a null check, so pause mode needs an "AIStats"
                        // object in the scene.
                        aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
                        
                        HUDPanel = GameObject.Find("HUDPanel");
                        
                        miniMapCam = GameObject.Find("MinimapCamera");
                        
                        // The quality switch is removed from the pause screen.
                        Destroy(switchQualityBtn);
                        
                        paused = false;
                }
	}

        void AddToList()
        {
                // Adds the about text's parent container as a list item, so aboutText must sit
                // under a UIListItemContainer.
                aboutList.AddItem(aboutText.transform.parent.GetComponent<UIListItemContainer>());
        }

        void Dismiss()
        {
                // Hides the panel by moving it far back along z instead of deactivating it, so the
                // object stays active and its references stay valid.
                myTransform.localPosition = new Vector3(0, 0, -20000);
        }

  	/// <summary>
  	/// Toggles sound effects: the sprites are flipped first, then AudioManager is switched.
  	/// </summary>
  	public void SetSoundFx()
	{
                if (AudioManager.instance.isSoundFX)
                {
                        spriteSoundFXOn.enabled = false;
                        spriteSoundFXOff.enabled = true;  
               	 	AudioManager.instance.TurnOffSoundFX();
                }
                else
                {
                        spriteSoundFXOn.enabled = true;
                        spriteSoundFXOff.enabled = false;  
               	 	AudioManager.instance.TurnOnSoundFX();
                }
                
                // The click plays after the change, so it is silent when sound effects were just
                // turned off.
                PlayClickSound();
	}

	public void SetMusic()
	{
                if (AudioManager.instance.isMusic)
                {
                        spriteMusicOn.enabled = false;
                        spriteMusicOff.enabled = true;  
               	 	AudioManager.instance.TurnOffMusic();
                }
                else
                {
                	spriteMusicOn.enabled = true;
                        spriteMusicOff.enabled = false;  
               	 	AudioManager.instance.TurnOnMusic();
                }

                PlayClickSound();
	}

        /// <summary>
        /// Brings the panel back to its local origin and fills the stats and mission text. The kill
        /// counts come from AIStats' red-side counters followed by a localized suffix; for example
        /// a count of 12 shows as "12" plus PM_MINIONS_KILLED.
        /// </summary>
        public void ShowGameStats()
        {
                myTransform.localPosition = Vector3.zero;
                
                minionsKilled.Text = aiStats.GetMatchDeadRedMinion() + Strings.PM_MINIONS_KILLED;
        	towersDestroyed.Text = aiStats.GetMatchDeadRedTower() + Strings.PM_TOWERS_DESTROYED;
        	heroesKilled.Text = aiStats.GetMatchDeadRedHero() + Strings.PM_HEROES_KILLED;
        	
        	// Only four objectives have text; for any other value objective0 keeps its previous
        	// text.
        	switch(MapInfoLoader.primaryObjective)
        	{
        	case MapInfoLoader.PrimaryObjective.SOURCE:
        	objective0.Text = "- " + Strings.LOADING_MISSION_SOURCE;
        	break;
        	case MapInfoLoader.PrimaryObjective.SURVIVAL:
        	objective0.Text = "- " + Strings.LOADING_MISSION_SURVIVAL;
        	break;
        	case MapInfoLoader.PrimaryObjective.TIME_ATTACK:
        	objective0.Text = "- " + Strings.LOADING_MISSION_TIMEATTACK;
        	break;
        	case MapInfoLoader.PrimaryObjective.TUTORIAL:
        	objective0.Text = "- " + Strings.LOADING_MISSION_TUTORIAL;
        	break;
        	}
        	
        	// The two secondary descriptions are shown on separate lines.
        	objective1.Text = MapInfoLoader.secondaryBigDescription1 + "\n" + MapInfoLoader.secondaryBigDescription2;
        	
        	hint.Text = "- " + MapInfoLoader.hint;
        }

        /// <summary>
        /// Replaces the pause panel with the character screen and binds the back key to hide it
        /// again; with no characterStats nothing changes.
        /// </summary>
        public void ShowCharacterStats()
        {
                if (characterStats != null)
                {
                        characterStats.ShowCharacterStats();
                        
                        Dismiss();
                        
                        BackButtonManager.instance.SetButtonFunction(characterStats.HideCharacterStats);
                }
        }

	/// <summary>
	/// Toggles the pause screen and only works in pause mode. The first call opens it and freezes
	/// time, except in multiplayer; the next call closes it through Resume and ShowHUD. The back
	/// key is bound to Pause, so pressing back performs the same toggle.
	/// </summary>
	public void Pause()
	{
		if (!isPause) return;

		PlayClickSound();

		if (!paused)
		{
                        SceneInitializer.instance.HideMessage(true);
                        
                        AudioManager.instance.LoopSounds(false);
                        
                        paused = true;
                        // Sets the world position here; ShowGameStats then sets the local position
                        // to zero as well.
                        myTransform.position = Vector3.zero;
                        if (!isMultiplayer) Time.timeScale = 0;
                        
                        HideHUD();

			ShowGameStats();
			
			BackButtonManager.instance.SetButtonFunction(Pause);
		}
		else
		{
                        // Looping sounds are stopped on pause and restarted here before the panel
                        // closes.
                        AudioManager.instance.LoopSounds(true);
                        
                        Resume();
                        ShowHUD();
		}
	}

        /// <summary>
        /// Restores normal time even when Pause did not change it, as in multiplayer, and hides the
        /// panel again.
        /// </summary>
        public void Resume()
        {
                paused = false;
                Time.timeScale = 1;
                
                BackButtonManager.instance.SetButtonFunction(Pause);
                
                Dismiss();
        }

	/// <summary>
	/// Hides health bars, the minimap camera and the HUD panel, and sets HideInterface so other
	/// code can tell the interface is hidden.
	/// </summary>
	public void HideHUD()
	{
		HealthBar.deactiveBar = true;
		
		if (miniMapCam == null)
		miniMapCam = GameObject.Find("MinimapCamera");
		
		miniMapCam.SetActive(false);

                HUDPanel.SetActive(false);
                
                HideInterface = true;
	}

	/// <summary>
	/// Undoes HideHUD, refreshes the item slots when an ItemManager exists, then rebuilds the
	/// current hero's UI and hides its cancel control. It needs InputController to hold a hero at
	/// curIndexHero.
	/// </summary>
	public void ShowHUD()
        {
                HealthBar.deactiveBar = false;
                
                miniMapCam.SetActive(true);

                HUDPanel.SetActive(true);
                
                if (ItemManager.instance != null)
                {
                        ItemManager.instance.UpdateShowItemSlots();
                }
                
                HideInterface = false;
                
                InputController.instance.myHeroes[InputController.instance.curIndexHero].ChangeUI();

                InputController.instance.myHeroes[InputController.instance.curIndexHero].skillController.ForceHideCancel();
        }

        /// <summary>
        /// Same as ShowHUD but skips the item slots and the hero UI refresh.
        /// </summary>
        public void ShowHUD_Network()
        {
        	HealthBar.deactiveBar = false;
                
                miniMapCam.SetActive(true);

                HUDPanel.SetActive(true);
                
                HideInterface = false;
        }
        
	/// <summary>
	/// Asks for confirmation first; the popup calls CallMainMenu on this object by name if the
	/// player confirms.
	/// </summary>
	public void AskToMainMenu()
	{
		if (!isPause) return;
                PlayClickSound();

		PopUpManager.instance.SendMessage("ShowConfirmation", new ConfirmationAction(gameObject, "CallMainMenu", " ", Strings.BACK_TO_MENU));
	}
        
        /// <summary>
        /// Clears the campaign and quick-match flow flags and restores time, which Pause may have
        /// set to 0. Achievements are checked unless the map is the tutorial. Audio is muted before
        /// the menu level starts loading.
        /// </summary>
        public void CallMainMenu()
	{
                Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0, true);
                Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0, true);
                
                Time.timeScale = 1;
                
                if (MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL)
                {
                        SceneInitializer.instance.postMatch.CheckAchievements();
		}

                AudioListener.volume = 0;
                LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, true, true);
	}
	
	public void DeleteSave()
	{
		Profile.instance.DeleteSave();
	}

	/// <summary>
	/// Shows the quit confirmation only when NO_IAP is set or the IAP version is not the one value
	/// excluded here; otherwise the call does nothing.
	/// </summary>
	public void Quit()
	{
        	if (Constants.NO_IAP || Constants.IAP_VERSION != Constants.IAP_VERSIONS.CHINA_MOBILE)
        	{
                	ConfirmationAction confirmation = new ConfirmationAction(string.Empty, Strings.MENU_QUITCONFIRM, QuitConfirm);
                	PopUpManager.instance.ShowConfirmation(confirmation);
        	}
	}

        void QuitConfirm()
        {
                Application.Quit();
        }

        public void PocketChangeShop()
        {
                Debug.Log("PocketChangeShop");
        }
        
        void ShowNotification()
        {
        }

	public void MoreGames ()
	{ 
	}

        /// <summary>
        /// Opens the game's store page in the external browser after the click sound.
        /// </summary>
        public void Website()
        {
                PlayClickSound();
                
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
        }

	/// <summary>
	/// Shows the Options panel and binds the back key to BackToMainMenu.
	/// </summary>
	public void ShowOptions()
        {
        	PlayClickSound();
        	if (menuPanelManager == null)
		menuPanelManager = GameObject.Find("Menu").GetComponent<UIPanelManager>();
		menuPanelManager.BringIn("Options");
		
		BackButtonManager.instance.SetButtonFunction(BackToMainMenu);
        }

        /// <summary>
        /// Returns from the about screen, scrolling the list back to the top first so it starts
        /// there next time.
        /// </summary>
        public void ScrollBackAbout()
        {
        	PlayBackSound();
        	
        	aboutList.ScrollListTo(0);
        	
        	if (menuPanelManager == null)
		menuPanelManager = GameObject.Find("Menu").GetComponent<UIPanelManager>();
		menuPanelManager.BringIn("Options");
		
		BackButtonManager.instance.SetButtonFunction(BackToMainMenu);
        }

        /// <summary>
        /// Turns the list object off and on again, then binds back to ScrollBackAbout.
        /// </summary>
        public void ReactivateAbout()
        {
                PlayClickSound();
                
                aboutList.gameObject.SetActive(false);
                aboutList.gameObject.SetActive(true);
                
                BackButtonManager.instance.SetButtonFunction(ScrollBackAbout);
        }

        /// <summary>
        /// Runs only while no restore has been recorded. It shows a waiting popup and resets the
        /// in-progress flag. When IAPManager reports completion, the callback records the restore,
        /// tells the player and removes the restore button.
        /// </summary>
        public void RestorePurchases()
        {
                if (Profile.instance.RestoreInt(SaveKey.IAP_RESTORED) == 0)
                {
                        PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
                        
                        Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 0, true);
                        
                        PlayClickSound();
                        
                        IAPManager.instance.RestoreAllTransactions(() =>
                        {
                                Profile.instance.Save(SaveKey.IAP_RESTORED, 1, true);
                                
                                PopUpManager.instance.ShowMessage(Strings.IAP_RESTORED);
                                
                                DisableRestore();
                        });
                }
        }

        /// <summary>
        /// Shows the language popup by moving it in front at z -190; BackFromLanguage moves it back
        /// to z -2000.
        /// </summary>
        public void AskChangeLanguage()
        {
                PlayClickSound();
                
                languagePopUp.position = new Vector3(0, 0, -190);

                BackButtonManager.instance.SetButtonFunction(BackFromLanguage);
        }

        /// <summary>
        /// After returning to the main menu, the back key is bound to Quit, so pressing back again
        /// offers to leave the game.
        /// </summary>
        public void BackToMainMenu()
        {
        	PlayBackSound();
        	
        	if (menuPanelManager == null)
		menuPanelManager = GameObject.Find("Menu").GetComponent<UIPanelManager>();
		menuPanelManager.BringIn("MainMenu");
		
		BackButtonManager.instance.SetButtonFunction(Quit);
        }
        
        /// <summary>
        /// With no change chosen it behaves like BackFromLanguage. Otherwise all nine language
        /// flags are cleared so only the chosen one is set to 1 afterwards, and the menu level is
        /// reloaded so the new strings appear.
        /// </summary>
        void ChangeLanguage()
        {
                if (!LanguageOption.changedLanguage)
                {
                        BackFromLanguage();
                        return;
                }
                
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_CHINESE, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_SPANISH, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_FRENCH, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_GERMAN, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_KOREAN, 0, true);
                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_JAPANESE, 0, true);

                // Index mapping follows LanguageOption's order, not the order of the flags above:
                // for example index 6 loads Japanese and 7 loads German. An index outside 0 to 8
                // leaves every flag at 0 and still reloads the menu.
                switch (LanguageOption.indexOfActiveLanguage)
                {
                        case 0:
                                StringsEN.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
                        break;
                        case 1:
                                StringsPT.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.PORTUGUESE;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 1, true);
                        break;
                        case 2:
                                StringsRU.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 1, true);
                        break;
                        case 3:
                                StringsCN.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.CHINESE;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_CHINESE, 1, true);
                        break;
                        case 4:
                                StringsES.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.SPANISH;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_SPANISH, 1, true);
                        break;
                        case 5:
                                StringsFR.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.FRENCH;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_FRENCH, 1, true);
                        break;
                        case 6:
                                StringsJP.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.JAPANESE;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_JAPANESE, 1, true);
                        break;
                        case 7:
                                StringsDE.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.GERMAN;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_GERMAN, 1, true);
                        break;
                        case 8:
                                StringsKR.LoadLanguage();
                                Constants.LANGUAGE = Constants.LANGUAGES.KOREAN;
                                Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_KOREAN, 1, true);
                        break;
                }

                LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, false, true);
        }
        
        public void BackFromLanguage()
        {
                PlayBackSound();
                
                languagePopUp.position = new Vector3(0, 0, -2000);

                BackButtonManager.instance.SetButtonFunction(BackToMainMenu);
        }

        /// <summary>
        /// Flips the saved notification setting, updates the two sprites and registers or
        /// unregisters notifications to match.
        /// </summary>
        void ChangeNotification()
	{
                if (Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON) == 1)
                {
                        Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 0, true);
                        notificationOn.enabled = false;
                        notificationOff.enabled = true;
                        etcetera.UnregisterForNotifications();
                }
                else
                {
                        Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 1, true);
                        notificationOn.enabled = true;
                        notificationOff.enabled = false;
                        etcetera.RegisterForNotifications();
                }
	}

        void ChangeQuality()
        {
	}

        void GetLeaderBoards()
        {
                PlayClickSound();
                
                GameCenter.instance.GetLeaderBoards();
	}
        
        void GetAchievements()
        {
                PlayClickSound();
                
                GameCenter.instance.GetAchievements();
	}
        
        /// <summary>
        /// Shows the waiting popup, then starts the no-ads purchase through IAPManager.
        /// </summary>
        void DisableBanner()
        {
                PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
                
                IAPManager.instance.BuyConsumableProduct("lh_no_ads");
	}
        
        void BannerDisabled()
        {
	}
	
	/// <summary>
	/// Removes the restore button; Start and the restore callback may both call this.
	/// </summary>
	void DisableRestore()
	{
		Destroy(restoreButton);
	}
	
	void Twitter()
	{
		Application.OpenURL("http://twitter.com/example_game");
	}
	
	void Facebook()
	{
		Application.OpenURL("http://www.facebook.com/ExampleGame");
	}
	
	/// <summary>
	/// Shows a message when EmailComposer returns false.
	/// </summary>
	void Email()
	{
		if (!etcetera.EmailComposer())
		PopUpManager.instance.ShowMessage(Strings.MAIL_NOT_REGISTERED);
	}

	/// <summary>
	/// Runs every frame. Number keys 1 to 7 select and print an entry of accountIDs, and while the
	/// on-screen keyboard is open its text is copied into the nickname field.
	/// </summary>
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			accountIndex = 0;
			print(accountIDs[accountIndex]);
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			accountIndex = 1;
			print(accountIDs[accountIndex]);
		}
		if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			accountIndex = 2;
			print(accountIDs[accountIndex]);
		}
		if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			accountIndex = 3;
			print(accountIDs[accountIndex]);
		}
		if (Input.GetKeyDown(KeyCode.Alpha5))
		{
			accountIndex = 4;
			print(accountIDs[accountIndex]);
		}
		if (Input.GetKeyDown(KeyCode.Alpha6))
		{
			accountIndex = 5;
			print(accountIDs[accountIndex]);
		}
		if (Input.GetKeyDown(KeyCode.Alpha7))
		{
			accountIndex = 6;
			print(accountIDs[accountIndex]);
		}

		if (keyboard != null)
		{
			if (keyboard.active)
			{
				inputName = keyboard.text;
				
				// Keeps at most 10 characters; a 12-character entry such as "ABCDEFGHIJKL" is
				// shown as "ABCDEFGHIJ".
				if (inputName.Length>10)
				{
				inputName = inputName.Substring(0,10);
				}
				
				// The warning checks the keyboard's own text, so it appears when input longer than
				// 10 characters is confirmed, even though the field already shows the shortened
				// name.
				if (keyboard.done && keyboard.text.Length > 10)
				{
                                     	PopUpManager.instance.ShowMessage(Strings.MULTIPLAYER_NICKNAME_INVALID);
				}

				nicknameFieldText.Text = inputName;
			}
		}
	}

	/// <summary>
	/// Needs a nickname and opens the keyboard if there is none. It then builds or updates the
	/// stored account ID and closes the login popup.
	/// </summary>
	void StartClientMultiplayer()
	{
                PlayClickSound();
                
		if (inputName.Length < 1)
		{
			EnterNickname();
			return;
		}
		// Seeds the random generator with the sum of the current UTC day, hour, minute, second and
		// millisecond; for example 3 + 14 + 5 + 30 + 250 gives 302.
		int time = DateTime.UtcNow.Day + DateTime.UtcNow.Hour + DateTime.UtcNow.Minute + DateTime.UtcNow.Second + DateTime.UtcNow.Millisecond;
		System.Random rand = new System.Random(time);

		string currentIDArq = String.Empty;
		current_full_account_ID = Profile.instance.RestoString(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID);

		// An existing ID keeps its part before "_||||||_" and takes the new nickname after it.
		if(current_full_account_ID.Contains("_|#|#|#|#|_"))
		{
			current_full_account_ID = current_full_account_ID.Split(new string[] { "_||||||_" }, StringSplitOptions.None)[0] + "_||||||_" + inputName;
			currentIDArq = current_full_account_ID;
		}
		else
		{
			// A new ID is the marker, the seconds since startup and a random number, followed by
			// the separator and the nickname.
			currentIDArq = "_|#|#|#|#|_" + Time.realtimeSinceStartup + rand.Next().ToString() + "_||||||_" + inputName;
		}
		Profile.instance.Save(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID, currentIDArq);
		
		DismissLogin();
	}
	
	/// <summary>
	/// Outside the excluded IAP version it pre-fills the nickname from the stored ID and shows the
	/// login popup at z -180.
	/// </summary>
	public void ShowLogin()
	{
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA_MOBILE)
                {
                        Application.OpenURL("http://game.10086.cn/a");
                }
                else
                {
                	current_full_account_ID = Profile.instance.RestoString(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID);
		
			if (current_full_account_ID.Contains("_||||||_"))
			{
				// Takes the text after the first separator as the nickname, which is the part
				// StartClientMultiplayer appends.
				inputName = current_full_account_ID.Split(new string[] { "_||||||_" }, StringSplitOptions.None)[1];
			}
                
                       nicknameFieldText.Text = inputName;

                       loginPopUp.position = new Vector3(0, 0, -180);
		}
	}
	
	public void DismissLogin()
	{
		// Hides the popup by moving it far off screen on every axis.
		loginPopUp.position = new Vector3(-3000,-3000,-3000);
	}

	public void EnterNickname()
	{
		// Opens the keyboard pre-filled with the current nickname; Update reads its text from then
		// on.
		keyboard = iPhoneKeyboard.Open(inputName, iPhoneKeyboardType.Default, false, false, false, false, Strings.MULTIPLAYER_NICKNAME);
	}
	
        /// <summary>
        /// UpdateGold runs first because it also locates setupMatch, which the next lines use. The
        /// current panel name is saved, the store is shown without a transition, and the match
        /// setup object is moved off screen.
        /// </summary>
        public void ShowStore()
        {
                UpdateGold();
                
        	PlayClickSound();
        	
                if (menuPanelManager == null)
                menuPanelManager = GameObject.Find("Menu").GetComponent<UIPanelManager>();
                
                previousPanel = menuPanelManager.CurrentPanel.name;
                
                menuPanelManager.BringInImmediate("StorePanel");
                
                setupMatch.transform.position = new Vector3(0, -5000, 0);

		BackButtonManager.instance.SetButtonFunction(BackFromStore);
        }
        
        /// <summary>
        /// Brings back the panel saved by ShowStore and hands the back key to setupMatch.Back.
        /// </summary>
        public void BackFromStore()
        {
                PlayBackSound();        	

		if (menuPanelManager == null)
                menuPanelManager = GameObject.Find("Menu").GetComponent<UIPanelManager>();

                menuPanelManager.BringInImmediate(previousPanel);
                
                BackButtonManager.instance.SetButtonFunction(setupMatch.Back);
        }
        
	/// <summary>
	/// Finds setupMatch on first use, then shows the account level and the saved "_gold" and
	/// "_crystals" counts. Crystals are optional.
	/// </summary>
	public void UpdateGold()
	{
                if (setupMatch == null &&
                GameObject.Find("SetUpMatchManager") != null)
                setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
                
		level.Text = Strings.MENU_LEVEL + setupMatch.accountLevel.ToString();
		gold.Text = Profile.instance.RestoreInt("_gold").ToString();
		if (crystals != null)
			crystals.Text = Profile.instance.RestoreInt("_crystals").ToString();
	}

	/// <summary>
	/// Shows the date-time warning only while the binding's showMessage flag is set, then clears
	/// the flag so it is shown once.
	/// </summary>
	public void CheckAutoDateTime ()
	{
		if (DateTimeBinding.instance.showMessage )
		{
			DateTimeBinding.instance.SetMessage(Strings.ANDROID_DATE_TIME_WARN_TITLE, Strings.ANDROID_DATE_TIME_WARN_MESSAGE, 
			Strings.ANDROID_DATE_TIME_WARN_YES, Strings.ANDROID_DATE_TIME_WARN_NO);
			
			DateTimeBinding.instance.ShowMessage();
			
			DateTimeBinding.instance.showMessage = false;
		}
	}

	/// <summary>
	/// When the app is sent to the background and a "PauseButton" object exists in the scene, Pause
	/// is called.
	/// </summary>
	public void OnApplicationPause (bool applicationPaused)
	{
		if ( applicationPaused && GameObject.Find("PauseButton") != null)   Pause (); // botao que deve ficar aparecendo em partida
	}

	/// <summary>
	/// After the player confirms, signs out of the play service, hides its menu buttons and saves
	/// PP_attemptSilent as 0.
	/// </summary>
	public void SignOutPlay()
	{
	        PlayBackSound ();
		PopUpManager.instance.ShowConfirmation(new ConfirmationAction(string.Empty, Strings.MENU_QUITPLAY, () =>
		{
			PlayGameServices.signOut();
			
			PlayServicesMenu.instance.HideButtons();
			
			PlayerPrefs.SetInt("PP_attemptSilent", 0);
			PlayerPrefs.Save();
		}));
	}
	
	/// <summary>
	/// Plays the click, then starts play-service authentication.
	/// </summary>
	public void SignInPlay()
	{
		PlayClickSound ();
		PlayGameServices.authenticate();
	}
}
