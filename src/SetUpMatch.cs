/*
 * Runs the pre-match menu of a Unity scene, where the player moves through a map panel, a hero
 * panel, one skin panel per hero slot and an items panel before a match level loads. Next and Back
 * pick their step from the name of panelManager's current panel, and each ChangeToPanel method
 * puts the active scroll list at z 100 and the others at 400 before bringing in the matching slot
 * panel. Choices live in shared fields: selectedMap, three selectedHeroes and five selectedItems,
 * with emptyPlayer, emptyItem and the stage name "empty" marking unfilled entries; indexHero and
 * itemIndex point at the active slots. Start must run before any panel handler, because it finds
 * the scene objects by name and fills these arrays. The final Next writes the choices to Profile
 * keys and then calls LoadLevel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SetUpMatch : MonoBehaviour {

	/// <summary>
	/// PlayClickSound plays audioClick from most button handlers, and PlayBackSound plays audioBack
	/// from Back.
	/// </summary>
	public AudioClip audioClick;
	public AudioClip audioBack;

	/// <summary>
	/// mainMenuPanelManager switches between "MainMenu" and "SetUpMatchManager". panelManager holds
	/// the set-up panels, and the name of its CurrentPanel drives Next, Back and the scroll arrow
	/// handlers.
	/// </summary>
	public UIPanelManager mainMenuPanelManager;
	public UIPanelManager panelManager;
	public UIPanelManager storePanelManager;
	public SpriteText level;
	public SpriteText gold;
	public SpriteText crystals;
	/// <summary>
	/// Start copies this from levelCurrent of the first default hero after sorting. UpdateGold
	/// shows it, and CheckEnableQuickMatch compares it with the quick match threshold.
	/// </summary>
	public int accountLevel;
	/// <summary>
	/// ShowCurrencyCard and ShowBanner hide or show these by moving their local z, not by
	/// deactivating them.
	/// </summary>
	public Transform storeButton, storeButtonBack;
	
	/// <summary>
	/// Start replaces this with a new controller whose stageName is "empty", and that name is the
	/// no-map marker tested by CheckAutoMapSelect and OnSelectMap.
	/// </summary>
	public MapsAttributesController selectedMap;
	/// <summary>
	/// Next loads this map instead of selectedMap whenever isQuickMatch is set.
	/// </summary>
	public MapsAttributesController quickMatchMap;
	public MapsAttributesController tutorialMap;
	
	/// <summary>
	/// The placeholder for an unfilled hero slot. Slots are compared by sName, so any hero sharing
	/// its sName would count as empty.
	/// </summary>
	public HeroStats emptyPlayer;
	/// <summary>
	/// Awake resets this to three emptyPlayer entries. Start then overwrites it with the first
	/// three heroes of the sorted HeroSelectionTemplate.allHeroes, and CheckAutoHeroesSelect fills
	/// empty slots from it.
	/// </summary>
	public HeroStats[] defaultSelectedHeroes;
	/// <summary>
	/// Its length comes from the inspector, and Start copies HeroSelectionTemplate.allHeroesFixed
	/// into it by index, so that list needs at least as many entries.
	/// </summary>
	public HeroStats[] defaultSelectedHeroesFixed;
	/// <summary>
	/// Three hero slots. Index i matches playerIcons[i] and playerLevels[i], and indexHero picks
	/// the active one.
	/// </summary>
	private HeroStats[] selectedHeroes;
	private GameObject[] skill;
	
	private SpriteText ActiveHeroHP;
	private SpriteText ActiveHeroName;
	private SpriteText ActiveHeroXP;
	private UIProgressBar ActiveHeroXpBar;
	private UIProgressBar ActiveHeroHpBar;
	
	/// <summary>
	/// One entry per hero slot. Start fills each array by GameObject.Find on fixed paths, which
	/// throws if a path is missing from the scene.
	/// </summary>
	private Transform[] playerIcons;
	private SpriteText[] playerLevels;
	/// <summary>
	/// Four skill entries. Index i refers to the same skill in skillSlots, skillIcons, skillsBars
	/// and popUpSkills, and to Constants.UV_SKILL_ICONS[i] and skillsDesc[i].
	/// </summary>
	private GameObject[] skillSlots;
	private SimpleSprite[] skillIcons;
	private UIProgressBar[] skillsBars;
	private PopUpFrame[] popUpSkills;
	private Transform heroesPanel;
	/// <summary>
	/// Vector3.zero means the position has not been captured yet; ShowHeroesPanel records the real
	/// position on its first call.
	/// </summary>
	private Vector3 originalHeroesPanelPosition;
	private Renderer heroesPanelArrowUp;
	private Renderer heroesPanelArrowDown;
	
	/// <summary>
	/// SetTutorialHero sets this, and Next scrolls the hero list to it when the heroes tutorial
	/// shows for the first time.
	/// </summary>
	private UIListItemContainer tutorialHero;
	
	/// <summary>
	/// The active hero slot, 0 to 2. Next and Back step it through the skin panels, and
	/// UpdatePlayerSlots moves the slot highlight and HUD to it.
	/// </summary>
	private int indexHero = 0;
	
	public Skill emptyItem;
	/// <summary>
	/// Five item slots. Start fills them with emptyItem, and itemIndex is the slot where
	/// UpdateItemSlots places the highlight.
	/// </summary>
	private Skill[] selectedItems;
	private int itemIndex;
	private GameObject[] itemSlot;
	/// <summary>
	/// A scratch flag shared by several selection methods; each one resets it before use.
	/// </summary>
	private bool found = false;
	/// <summary>
	/// Shows MENU_NEXT_AUTO on the map, hero and skin panels, and MENU_PLAY_NOW on the items panel.
	/// </summary>
	public SpriteText playNowTex;
	private Transform selectedItemSprite;
	private Transform selectedHeroSprite;
	private UIPanelManager slotsPanelManager;
	private UIScrollList mapScroller;
	private UIScrollList heroesScroller;
	private UIScrollList itemsScroller;
	/// <summary>
	/// A float that Start casts to int to pick firstMap. Start scrolls the map list to that item
	/// only when the value is above 1.
	/// </summary>
	public float mapListIndex = 0;
	private MapsAttributesController firstMap;
	public GameObject cheat;
	/// <summary>
	/// OnPlayNow sets this. While it is set, map choice is skipped, Back from the heroes panel
	/// returns to the main menu, and Next loads quickMatchMap.
	/// </summary>
	private bool isQuickMatch = false;
	private bool heroesPanelShowing  = false;
	private Analytics analytics;
	public UIButton quickMatchButton;
	public Renderer quickMatchLocker;
	/// <summary>
	/// Awake replaces this with a new empty list, so any entries set in the inspector are dropped.
	/// CheckAutoItemSelect removes each item it auto-picks from this list.
	/// </summary>
	public List<Skill> allItems = new List<Skill>();
	/// <summary>
	/// Awake destroys these objects according to Constants.VERSION or IAP_VERSION. notInPremium[3]
	/// is destroyed in every version, so that array needs at least four entries.
	/// </summary>
	public GameObject[] notInPremium;
	public GameObject[] notInChina;
	public GameObject[] notInMultiplayer;
	public GameObject[] notInWelrabex;
	public GameObject[] onlyInPlayServices;
	public GameObject smsButton;
	private Options options;
	public SpriteText storeBtnText;
	public SpriteText quickMatchLockText;
	public GameObject backgroundHeader;
	public GameObject backgroundHeaderNoIAP;

	public Material[] itemCardMaterials;

	public UIScrollList skinScrollList;

	public Transform skinBtnAvailable, skinBtnBuy, skinBtnSelected;
	public SpriteText skinBtnCenterText, skinBtnText, skinBtnPrice;
	public Transform skinBtnGold, skinBtnCrystal;
	/// <summary>
	/// When either value is above zero, ChangeToPanelItems shows one message with the crystal count
	/// and then zeroes both, so the message appears once.
	/// </summary>
	public int receivedCrystals, receivedGold;

	/// <summary>
	/// Maps an item sName to its owned quantity, and each change is saved under
	/// ITEM_QUANTITY_PREFIX. UpdateItemSlots reads it with the indexer, which throws
	/// KeyNotFoundException for a selected item that has no entry.
	/// </summary>
	public IDictionary<string, int> alreadyBought = new Dictionary<string, int>();
	public GameObject popUpManager;

	/// <summary>
	/// The panel name that Next, Back and BringSkinScreen compare with
	/// panelManager.CurrentPanel.name.
	/// </summary>
	private string SELECT_SKIN_PANEL = "HeroSkinPanel";

	/// <summary>
	/// Caches the skin list items of each hero by sName. BringSkinScreen creates them on the first
	/// visit and adds the cached items back to skinScrollList on later visits.
	/// </summary>
	private Dictionary<string, List<IUIListObject>> dictSkinList = new Dictionary<string, List<IUIListObject>>();

	public TrialManager trialManager;

	public GameObject restorePurchases;

	public UIButton videoButton;
	public UIButton tapjoyButton;

	public GameObject scrollRightArrow;
	public GameObject scrollLeftArrow;

	/// <summary>
	/// The sName of the hero whose skins are loaded in skinScrollList. BringSkinScreen rebuilds the
	/// list only when the active hero differs from it.
	/// </summary>
	private string currentSkinDisplay;
	/// <summary>
	/// skinInFocus is the skin on the snapped card, set by UpdateSnappedSkinCard. selectedSkin is
	/// the last skin SkinBtnSelect marked, and its isSelected flag is cleared on the next
	/// selection.
	/// </summary>
	private SkinTemplate skinInFocus;
	private SkinTemplate selectedSkin;

	public void PlayClickSound() {
		AudioManager.instance.Play(audioClick);
	}

	public void PlayBackSound() {
		AudioManager.instance.Play(audioBack);
	}

	/// <summary>
	/// Returns 0 for an unknown key rather than throwing, unlike direct reads of alreadyBought.
	/// </summary>
	public int GetItemsQuantity(string key) {
		if (alreadyBought.ContainsKey(key)) {
			return alreadyBought[key];
		} else {
			return 0;
		}
	}

	/// <summary>
	/// Runs before Start. It sets the header for the IAP state, removes version-specific objects
	/// and wires the video, offer wall and back buttons.
	/// </summary>
	void Awake () {

		ShowCurrencyCard(IAPManager.instance.unlocked);

		//DESTROY STORE BUTTON
		Destroy(notInPremium[3]);

		//DESTROY MULTIPLAYER BUTTON ON NOT PREMIUM AND ADD VERSION
		if (Constants.VERSION == Constants.VERSIONS.CN || Constants.VERSION == Constants.VERSIONS.WELRABEX) {

			foreach (GameObject go in notInMultiplayer) {
				Destroy(go);
			}

		}

		// In the PREMIUM version every object in notInPremium is destroyed, in addition to the
		// entry at index 3 removed above.
		if (Constants.VERSION == Constants.VERSIONS.PREMIUM) {

			foreach (GameObject go in notInPremium) {
				Destroy(go);
			}

		}

		//DESTROY LINKS ON WELRABEX
		if (Constants.VERSION == Constants.VERSIONS.WELRABEX) {

			foreach (GameObject go in notInWelrabex) {
				Destroy(go);
			}

		}

		// The SMS button is deactivated rather than destroyed, and it stays visible only in the
		// WELRABEX version.
		if (Constants.VERSION != Constants.VERSIONS.WELRABEX) {
			smsButton.SetActive(false);
		}

		//DESTROY LIKE US FACEBOOK ON CHINESE VERSION
		if (Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA) {

			foreach (GameObject go in notInChina) {

				// In the CHINA IAP version, objects named "Multiplayer" are kept and every other
				// entry is destroyed.
				if (go.name != "Multiplayer") {
					Destroy(go);
				}
				
			}

		}
		
		//DESTROY RESTORE PURCHASES
		Destroy(restorePurchases);

		allItems = new List<Skill>();
		allItems.Clear();

		// Analytics is optional. Next() and SkinBtnBuy use the field only when the object exists.
		if (GameObject.Find("Analytics") != null) {
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}

		// Initialize default heroes
		this.defaultSelectedHeroes = new HeroStats[] { 
			this.emptyPlayer,
			this.emptyPlayer,
			this.emptyPlayer
		};

		this.defaultSelectedHeroes = new HeroStats[] { 
			this.emptyPlayer,
			this.emptyPlayer,
			this.emptyPlayer
		};

		// Keeps the app updating while it does not have focus.
		Application.runInBackground = true;

		// Falls back to a scene search. If no "TrialManager" object exists, Find returns null and
		// the GetComponent call throws.
		if (trialManager == null) {
			trialManager = GameObject.Find("TrialManager").GetComponent<TrialManager>();
		}

		// The button calls its method by string name, so renaming PlayVideo or ShowOfferWall would
		// break the link without any compile error.
		videoButton.scriptWithMethodToInvoke = this;
		videoButton.methodToInvoke = "PlayVideo";

		tapjoyButton.scriptWithMethodToInvoke = this;
		tapjoyButton.methodToInvoke = "ShowOfferWall";
		// On the main menu the hardware back button quits. ShowBanner switches it to Back, and
		// Next resets it before the level loads.
		BackButtonManager.instance.SetButtonFunction(this.Quit);

	}

	private void VungleVideo() {
		AdsManager.DisplayRewardVideo();
	}

	/// <summary>
	/// Asks for confirmation first. The ConfirmationAction names this object and the reward-video
	/// method by string, and that method runs only if the player confirms.
	/// </summary>
	private void PlayVideo() {

		PlayClickSound();

		PopUpManager.instance.SendMessage("ShowConfirmation", new ConfirmationAction(this.gameObject, "VungleVideo", " ", Strings.ADCOLONY_CONFIRMATION));

	}

	private void ShowOfferWall() {
	}
	
	void Start () {
		
		// The cheat object is destroyed at startup, so it never stays in the scene.
		if (cheat != null) {
			Destroy(cheat);
			cheat = null;
		}

		if (storeBtnText != null) {

			if (Constants.VERSION == Constants.VERSIONS.PREMIUM) {
				storeBtnText.Text = Strings.MENU_GET_MORE_PREMIUM;
			} else {
				storeBtnText.Text = Strings.MENU_GET_MORE;
			}

		}
		
		options = GameObject.Find("OptionsAnchor").GetComponent<Options>();
		mapScroller = GameObject.Find("MapScroller").GetComponent<UIScrollList>();
		itemsScroller = GameObject.Find("ItemScrollList").GetComponent<UIScrollList>();
		heroesScroller = GameObject.Find("HeroScrollList").GetComponent<UIScrollList>();
		// Each list is reset twice, by item and by scroll position, so all three start at their
		// first entry.
		mapScroller.ScrollToItem(0, 0);
		itemsScroller.ScrollToItem(0, 0);
		heroesScroller.ScrollToItem(0, 0);
		mapScroller.ScrollListTo(0);
		itemsScroller.ScrollListTo(0);
		heroesScroller.ScrollListTo(0);
		// Puts the map list at z 400, which is the value the ChangeToPanel methods use for lists
		// that are not active.
		AjustZ(mapScroller.gameObject, 400);
		Destroy(scrollLeftArrow);
		Destroy(scrollRightArrow); 

		// firstMap is the map that CheckAutoMapSelect picks when the player moves on without
		// choosing one.
		firstMap = mapScroller.GetItem((int)mapListIndex).gameObject.GetComponent<MapSelectionTemplate>().GetAttributes();

		if (mapListIndex > 1) {
			mapScroller.ScrollToItem(mapScroller.GetItem((int)mapListIndex), 0.1f);
		}

		// A stageName of "empty" is the no-map marker.
		selectedMap = new MapsAttributesController();
		selectedMap.stageName = "empty";

		// Hero and item slots start filled with their placeholders, never with null, so later
		// sName comparisons on them are always valid.
		selectedHeroes = new HeroStats[] { 
			this.emptyPlayer,
			this.emptyPlayer,
			this.emptyPlayer
		};
		
		selectedItems = new Skill[] {
			this.emptyItem,
			this.emptyItem,
			this.emptyItem,
			this.emptyItem,
			this.emptyItem
		};
		
		// Set info
		
		ActiveHeroHP = GameObject.Find("HeroHUDHP").GetComponent<SpriteText>();
		// HUD placeholders stay until UpdatePlayerSlots fills them for a non-empty hero slot.
		ActiveHeroHP.Text = "0" + "/" + "0";

		ActiveHeroName = GameObject.Find("HeroHUDName").GetComponent<SpriteText>();
		ActiveHeroName.Text = "";

		ActiveHeroXP = GameObject.Find("HeroHUDXP").GetComponent<SpriteText>();
		ActiveHeroXP.Text = "0" + "/" + "0";
		
		ActiveHeroXpBar = GameObject.Find("XPBar").GetComponent<UIProgressBar>();
		ActiveHeroHpBar = GameObject.Find("HPBar").GetComponent<UIProgressBar>();

		ActiveHeroHpBar.Value = 1;
		ActiveHeroXpBar.Value = 1;


		// Player slots

		heroesPanel = GameObject.Find("HeroSlots").transform;
		// The two arrows show which way ShowHeroesPanel will slide the panel. The up arrow starts
		// hidden.
		heroesPanelArrowUp = GameObject.Find("HeroSlots/HeroButtonPanel/Up").renderer;
		heroesPanelArrowDown = GameObject.Find("HeroSlots/HeroButtonPanel/Down").renderer;
		heroesPanelArrowUp.enabled = false;
		originalHeroesPanelPosition = Vector3.zero;

		this.playerIcons = new Transform[] {
			GameObject.Find("_PlayerSlot1/HeroIcon").transform,
			GameObject.Find("_PlayerSlot2/HeroIcon").transform,
			GameObject.Find("_PlayerSlot3/HeroIcon").transform
		};

		this.skillSlots = new GameObject[] {
			GameObject.Find("Skill01Slot"), 
			GameObject.Find("Skill02Slot"), 
			GameObject.Find("Skill03Slot"), 
			GameObject.Find("Skill04Slot")
		};
		
		
		this.playerLevels = new SpriteText[] {
			GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>(),
			GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>(),
			GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>()
		};

		
		// Level labels stay blank until a hero fills the slot.
		for (int i = 0; i < playerLevels.Length; i++)
			playerLevels[i].Text = string.Empty;
		
		skillIcons = new SimpleSprite[4];
		skillsBars = new UIProgressBar[4];	
		
		// skillIcons and skillsBars have a fixed length of 4, matching the four entries in
		// skillSlots, and each entry is read from the child objects "Icon" and "SkillLevelBar".
		for (int i = 0; i < skillSlots.Length; i++) {
			skillIcons[i] = skillSlots[i].transform.FindChild("Icon").GetComponent<SimpleSprite>();
			skillsBars[i] = skillSlots[i].transform.FindChild("SkillLevelBar").GetComponent<UIProgressBar>();
		}

		itemSlot = new GameObject[] {
			GameObject.Find("Item01Slot"),
			GameObject.Find("Item02Slot"),
			GameObject.Find("Item03Slot"),
			GameObject.Find("Item04Slot"),
			GameObject.Find("Item05Slot")
		};

		popUpSkills = new PopUpFrame[4] {
			GameObject.Find("SkillPopUp0").GetComponent<PopUpFrame>(),
			GameObject.Find("SkillPopUp1").GetComponent<PopUpFrame>(),
			GameObject.Find("SkillPopUp2").GetComponent<PopUpFrame>(),
			GameObject.Find("SkillPopUp3").GetComponent<PopUpFrame>()
		};


		selectedItemSprite = GameObject.Find("SelectedItemSprite").GetComponent<Transform>();
		selectedHeroSprite = GameObject.Find("HeroSlots/Selected").transform;

		// Both highlights stay hidden until ChangeToPanelHeroes, ChangeToPanelSkins or
		// ChangeToPanelItems shows one of them.
		selectedHeroSprite.gameObject.SetActive(false);
		selectedItemSprite.gameObject.SetActive(false);

		playNowTex.Text = Strings.MENU_NEXT_AUTO;

		slotsPanelManager = GameObject.Find("SlotsPanelManager").GetComponent<UIPanelManager>();
		slotsPanelManager.BringIn("HeroSlotsPanel");
		slotsPanelManager.BringIn("ItemSlotsPanel");
		slotsPanelManager.BringIn("MapSlotsPanel");
		
		// Every item slot starts at -1. Next writes only the non-empty slots, so a slot left empty
		// keeps -1.
		for (int i = 0; i < 5; i++) {
			Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, -1);
		}

		// CheckAutoHeroesSelect sets this flag to 1 when it fills a slot by itself.
		Profile.instance.Save(SaveKey.HEROES_SELECTED_AUTOMOTIC, 0);
		
		slotsPanelManager.Dismiss();

		// The heroes must be sorted before the copy below, because the first three sorted heroes
		// become the defaults and the first one sets accountLevel.
		this.SortHeroesList();
		this.SortItemsList();

		// Needs at least three heroes in allHeroes; with fewer, the indexer throws
		// ArgumentOutOfRangeException.
		for (int i = 0; i < this.defaultSelectedHeroes.Length; i++)
		{
			this.defaultSelectedHeroes[i] = HeroSelectionTemplate.allHeroes[i];
		}

		for (int i = 0; i < this.defaultSelectedHeroesFixed.Length; i++)
		{
			this.defaultSelectedHeroesFixed[i] = HeroSelectionTemplate.allHeroesFixed[i];
		}

		this.accountLevel = this.defaultSelectedHeroes[0].levelCurrent;
		UpdateGold();
		this.UpdatePlayerSlots();
		this.UpdateItemSlots(true);

		// CheckEnableQuickMatch below sets the button state and the locker again in both of its
		// branches, so its threshold decides the final state.
		if (accountLevel <= 4) {
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		} else {
			quickMatchLocker.enabled = false;
		}

		this.CheckEnableQuickMatch();

		// These run one second later by string name, after the scene has settled.
		Invoke("CheckBackToMapScreen", 1.0f);

		Invoke("StartMusic", 1.0f);

		Invoke("PresageInterestial", 1.0f);

	}

	void OnEnable() {
	}

	void OnDisable() {
	}

	/// <summary>
	/// Switches between two header layouts by z alone; PREMIUM always gets the no-IAP layout. With
	/// withIAP false, the no-IAP header goes to z 1 and the store button and IAP header to z 2000;
	/// with true, the no-IAP header goes to 2000, the store button to -10 and the IAP header to 1.
	/// </summary>
	private void ShowCurrencyCard(bool withIAP) {
		if (Constants.VERSION == Constants.VERSIONS.PREMIUM) {
			withIAP = false;
		}

		if (withIAP == false) {
			
			Vector3 backNoIAPPosition = backgroundHeaderNoIAP.transform.localPosition;
			backNoIAPPosition.z = 1;
			backgroundHeaderNoIAP.transform.localPosition = backNoIAPPosition;
			
			Vector3 storePosition = storeButton.transform.localPosition;
			storePosition.z = 2000;
			storeButton.transform.localPosition = storePosition;
			
			Vector3 backPosition = backgroundHeader.transform.localPosition;
			backPosition.z = 2000;
			backgroundHeader.transform.localPosition = backPosition;
		} else {
			
			Vector3 backNoIAPPosition = backgroundHeaderNoIAP.transform.localPosition;
			backNoIAPPosition.z = 2000;
			backgroundHeaderNoIAP.transform.localPosition = backNoIAPPosition;
			
			Vector3 storePosition = storeButton.transform.localPosition;
			storePosition.z = -10;
			storeButton.transform.localPosition = storePosition;
			
			Vector3 backPosition = backgroundHeader.transform.localPosition;
			backPosition.z = 1;
			backgroundHeader.transform.localPosition = backPosition;
		}
	}

	void PresageInterestial() {
	}

	
	/// <summary>
	/// An exchange sort on the shared static list. For each i from the end down to 1 and each j
	/// below i, the entries swap when hero i has a higher levelCurrent and its
	/// "&lt;sName&gt;_trial" Profile value is above 0. A hero whose trial value is not positive
	/// never moves forward by this comparison; it moves only when another hero swaps with it.
	/// </summary>
	public void SortHeroesList() {
		if (HeroSelectionTemplate.allHeroes.Count > 0) {
			for (int i = HeroSelectionTemplate.allHeroes.Count - 1; i > 0; i--) {
				for (int j = 0; j < i; j ++) {
					if (HeroSelectionTemplate.allHeroes[i].levelCurrent > HeroSelectionTemplate.allHeroes[j].levelCurrent && 
					    Profile.instance.RestoreInt(HeroSelectionTemplate.allHeroes[i].sName + "_trial") > 0) {
						HeroStats temp = HeroSelectionTemplate.allHeroes[i];
						HeroSelectionTemplate.allHeroes[i] = HeroSelectionTemplate.allHeroes[j];
						HeroSelectionTemplate.allHeroes[j] = temp;
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// The same exchange sort by itemQuantity, highest first. For example, quantities [1,3,2]
	/// become [2,3,1] at i=2, then [3,2,1] at i=1.
	/// </summary>
	public void SortItemsList() {
		if (allItems.Count > 0) {
			for (int i = allItems.Count - 1; i > 0; i--) {
				for (int j = 0; j < i; j ++) {
					if (allItems[i].itemQuantity > allItems[j].itemQuantity) {
						Skill temp = allItems[i];
						allItems[i] = allItems[j];
						allItems[j] = temp;
					}
				}
			}
		}
	}
	
	public void StartMusic() {
		Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 1);
		AudioManager.instance.PlayMusic();
	}

	/// <summary>
	/// Quick match unlocks at account level 3 and above. Below that the button is disabled and the
	/// lock label shows the level needed, except in the WELRABEX build.
	/// </summary>
	public void CheckEnableQuickMatch() {
		
		if (accountLevel >= 3) {
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			quickMatchLocker.enabled = false;
			if (quickMatchLockText != null) {
				quickMatchLockText.Text = string.Empty;
			}
		} else {
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			quickMatchLocker.enabled = true;
			if (quickMatchLockText != null) {
				if (Constants.VERSION == Constants.VERSIONS.WELRABEX) {
					quickMatchLockText.Text = string.Empty;
				} else {
					quickMatchLockText.Text = Strings.HUD_LV + "3";
				}
			}
		}
		
	}
	
	/// <summary>
	/// Runs one second after Start. A return from a match reopens the set-up screen only when it
	/// came from the campaign, and both flags are cleared so this happens once.
	/// </summary>
	public void CheckBackToMapScreen() {
		
		int fromQuickMatch = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_QUICKMATCH);
		int fromCampaign = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_CAMPAIGN);
		
		if (fromQuickMatch == 1 || fromCampaign == 1) {
			
			//IMPORTANT
			if (fromCampaign == 1) {
				// ShowBanner opens the map panel here, because isQuickMatch is still false at this
				// point.
				mainMenuPanelManager.BringInImmediate("SetUpMatchManager");
				ShowBanner();
			}
					
			Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0);
			
			Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0);
			
		} else {
			int firstlevelwin = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY);
			
			// Once the first gameplay flag is at least 1, the main menu ad shows on every normal
			// entry.
			if (firstlevelwin >= 1) {
				AdsManager.DisplayAd("main_menu");
			}

			options.CheckAutoDateTime();
		}
		
	}
	
	/// <summary>
	/// Steps back one panel. The map panel, or the heroes panel in quick match, returns to the main
	/// menu. The heroes panel returns to maps. A skin panel steps back to the previous hero slot,
	/// or to heroes from slot 0. The items panel returns to the skins of slot 2.
	/// </summary>
	public void Back() {
		PlayBackSound();
		
		if (panelManager.CurrentPanel.name == "MapsPanel" || //change panel while is on map to go back to main menu
		    (isQuickMatch && panelManager.CurrentPanel.name == "HeroesPanel")) { //change panel while playing quickmatch
			
			if (isQuickMatch) {
				heroesScroller.ScrollToItem(0, 0.1f);
				this.ChangeToPanelMaps();
				isQuickMatch = false;	
			}
			mainMenuPanelManager.BringInImmediate("MainMenu");
			AjustZ(mapScroller.gameObject, 400);
			BackButtonManager.instance.SetButtonFunction(this.Quit);
			
		} else if (panelManager.CurrentPanel.name == "HeroesPanel") {
			
			heroesScroller.ScrollToItem(0, 0.1f);
			this.ChangeToPanelMaps();
			
		} else if (panelManager.CurrentPanel.name == SELECT_SKIN_PANEL) {

			if (indexHero > 0)	{
				indexHero--;
				BringSkinScreen();
			} else {

				this.ChangeToPanelHeroes();

			}

		} else if (panelManager.CurrentPanel.name == "ItemsPanel") {

			// Mirrors Next, which leaves the skin panels only after indexHero reaches 2.
			this.indexHero = 2;
			this.ChangeToPanelSkins();
			
			itemsScroller.ScrollToItem(0, 0.1f);
			
		}
	}

	/// <summary>
	/// A quick match never uses selectedMap, so nothing is picked then. Otherwise an unchosen map
	/// becomes firstMap, and its card is highlighted.
	/// </summary>
	public void CheckAutoMapSelect() {
	
		//Auto Select Map
		if (isQuickMatch == true) {
			return;
		} else {
			if (this.selectedMap.stageName == "empty") {
				this.selectedMap = this.firstMap;
				this.selectedMap.card.selectButton.SetSelected(true);
				this.selectedMap.card.selectButton.ChangeState(GUIButtonState.State.Available);
			}
		}
	
	}
	
	/// <summary>
	/// Each empty slot i takes the first item in allItems whose sName is not already in slots i
	/// down to 0. That item is removed from allItems, and setting j to Count ends the search. For
	/// example, with slots [A, empty, ...] and allItems [A, B], slot 1 skips A and takes B.
	/// </summary>
	public void CheckAutoItemSelect() {
	
		this.found = false;
	
		for (int i = 0; i < this.selectedItems.Length; i++) {
	
			if (this.selectedItems[i].sName == this.emptyItem.sName) {
	
				for (int j = 0; j < allItems.Count; j++) {
	
					for (int k = i; k >= 0; k--)
						if (this.selectedItems[k].sName == this.allItems[j].sName) {
							this.found = true;
							break;
						}
	
					if (this.found == true) {
						found = false;
					} else {
						this.selectedItems[i] = this.allItems[j];
						allItems.Remove(this.selectedItems[i]);
						j = allItems.Count;
					}
	
				}
			}
		}
		
		UpdateItemSlots(true);
	}
	
	/// <summary>
	/// Fills each empty hero slot from defaultSelectedHeroes. index carries over between slots, and
	/// when the hero at index is already selected, the scan moves index to the first free default,
	/// or to the last one if all are taken. For example, with three empty slots and free defaults
	/// [H1,H2,H3], the slots get H1, then H2, then H3.
	/// </summary>
	public void CheckAutoHeroesSelect() {
		this.found = false;
		int index = 0;
		
		for (int i = 0; i < this.selectedHeroes.Length; i++) {

			if (this.selectedHeroes[i].sName == this.emptyPlayer.sName) {
				
				if (this.defaultSelectedHeroes[index].alreadySelected == true) {

					for (int j = 0; j < this.defaultSelectedHeroes.Length; j++) { 
						index = j;
						if (this.defaultSelectedHeroes[j].alreadySelected == false) {
							break;
						}
					}

				}

				this.selectedHeroes[i] = this.defaultSelectedHeroes[index];
				this.selectedHeroes[i].alreadySelected = true;
				found = true;
				
			}

		}
		
		// After an automatic fill, heroes on trial are unmarked again and every slot card is
		// highlighted. This loop uses defaultSelectedHeroes.Length to index selectedHeroes, so
		// both arrays must hold three entries.
		if (found == true) {
			
			for (int i = 0; i < this.defaultSelectedHeroes.Length; i++) {

				if (this.selectedHeroes[i].trialRemaining > 0)
					this.selectedHeroes[i].alreadySelected = false;

				this.selectedHeroes[i].card.buttonState.SetSelected(true);
				this.selectedHeroes[i].card.buttonState.ChangeState(GUIButtonState.State.Available);

			}

			Profile.instance.Save(SaveKey.HEROES_SELECTED_AUTOMOTIC, 1);

			this.UpdatePlayerSlots();
		}
	}

	
	public void Next() {
		
		if (mainMenuPanelManager.CurrentPanel.name == "MainMenu") { //when main menu is on, return to avoid buttons to trigger
			return;
		}

		// Moves one panel forward: maps to heroes, heroes to the skins of slot 0, through slots 1
		// and 2, then to items. On the items panel it saves the choices and loads the match.
		PlayClickSound();

		if (panelManager.CurrentPanel.name == "MapsPanel") {

			this.CheckAutoMapSelect();
			
			if (isQuickMatch) {
				// In quick match the ad is skipped when Constants.NO_ADS_BUTTON is set.
				if (!Constants.NO_ADS_BUTTON) {
					AdsManager.DisplayAd("quick_match");
				}
			} else {
				AdsManager.DisplayAd("store_open");
			}
			
			//SHOW INTERFACE TUTORIAL
			if (Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_CHARACTER) != 1) {
				
				InterfaceTutorial.instance.ShowHeroesTutorial();
				if (tutorialHero != null) {
					heroesScroller.ScrollToItem(tutorialHero, 0);
				}
				Profile.instance.Save(SaveKey.TUTORIAL_MENU_CHARACTER, 1);
				
			}
			
			
			this.ChangeToPanelHeroes();
			// Random.Range with ints excludes the upper bound, so this scrolls to an item from 0
			// to 11; the items list uses 0 to 35.
			heroesScroller.ScrollToItem(Random.Range(0,12), 0.1f);
		
		} else if (panelManager.CurrentPanel.name == "HeroesPanel") {

			this.CheckAutoMapSelect();
			this.CheckAutoHeroesSelect();

			this.indexHero = 0;
			this.ChangeToPanelSkins();
			
		} else if (panelManager.CurrentPanel.name == SELECT_SKIN_PANEL) {

			// indexHero goes 0, 1, 2 across the three skin panels, and the next step after 2 opens
			// items.
			if (indexHero < 2)	{
				indexHero++;
				BringSkinScreen();
			} else {
				this.ChangeToPanelItems();
				itemsScroller.ScrollToItem(Random.Range(0,36), 0.1f);
			}

		} else {
			
			// Empty item slots are filled automatically before anything is saved.
			this.CheckAutoItemSelect();
			
			Profile.instance.Save(SaveKey.PLAYER_HERO_1, this.selectedHeroes[0].AutoID);
			Profile.instance.Save(SaveKey.PLAYER_HERO_2, this.selectedHeroes[1].AutoID);
			Profile.instance.Save(SaveKey.PLAYER_HERO_3, this.selectedHeroes[2].AutoID);
			
			// Empty slots are skipped, so they keep the -1 that Start saved.
			for (int i = 0; i < selectedItems.Length; i++) {
				if (selectedItems[i].sName != emptyItem.sName) {
					Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, selectedItems[i].ItemAutoID);
				}
			}

			if (isQuickMatch == true) {
			
				quickMatchMap.LoadMap();
			
			} else {
			
				selectedMap.LoadMap();
			}

			// Each AddData and SendData pair sends one event per value. ClearData runs only once,
			// so whether earlier keys stay in later sends depends on Analytics. Without an
			// Analytics object no event is sent.
			if (GameObject.Find("Analytics") != null) {
				analytics.ClearData();
				analytics.AddData("Character Chosen", selectedHeroes[0].sName);
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Character Chosen", selectedHeroes[1].sName);
				analytics.SendData (SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Character Chosen", selectedHeroes[2].sName);
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Map Chosen", MapInfoLoader.stageName);
				analytics.SendData (SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Skin Chosen", selectedHeroes[0].sName + " " + Profile.instance.RestoreInt(selectedHeroes[0].sName + SaveKey.SKIN_ID));
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Skin Chosen", selectedHeroes[1].sName + " " + Profile.instance.RestoreInt(selectedHeroes[1].sName + SaveKey.SKIN_ID));
				analytics.SendData (SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Skin Chosen", selectedHeroes[2].sName + " " + Profile.instance.RestoreInt(selectedHeroes[2].sName + SaveKey.SKIN_ID));
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			}
			
			// Read after LoadMap has run, the same as the analytics map value above.
			Profile.instance.Save(SaveKey.MAP_SELECTED, MapInfoLoader.stageName);

			PlayEvents.IncrementHeroUseEvent(selectedHeroes[0].sName);
			PlayEvents.IncrementHeroUseEvent(selectedHeroes[1].sName);
			PlayEvents.IncrementHeroUseEvent(selectedHeroes[2].sName);
			// Counts the list index of whichever map was actually loaded.
			PlayEvents.IncrementLevelPlayEvent(isQuickMatch ? quickMatchMap.listIndex : selectedMap.listIndex);
			// The back button is reset before loading, so it no longer calls into this menu during
			// the load.
			BackButtonManager.instance.ResetButtonFunction();

			this.LoadLevel();
			
		
		}
	}

	public void GoldCrystalCheat() {
	}

	/// <summary>
	/// Refreshes the header from Profile keys "_gold" and "_crystals"; the crystal label is
	/// optional.
	/// </summary>
	public void UpdateGold() {

		options.UpdateGold();
		level.Text = Strings.MENU_LEVEL + accountLevel.ToString();
		gold.Text = Profile.instance.RestoreInt("_gold").ToString();
		if (crystals != null) {
			crystals.Text = Profile.instance.RestoreInt("_crystals").ToString();
		}
	}

	/// <summary>
	/// The first pick moves straight on through Next. Later picks only move the highlight from the
	/// old card to the new one.
	/// </summary>
	public void OnSelectMap(MapsAttributesController attributes) {
		if (this.selectedMap.stageName != "empty") {
			this.selectedMap.card.selectButton.SetSelected(false);
			this.selectedMap.card.selectButton.ChangeState(GUIButtonState.State.Selected);
			this.selectedMap = attributes;
			this.selectedMap.card.selectButton.SetSelected(true);
		} else {
			this.selectedMap = attributes;
			this.selectedMap.card.selectButton.SetSelected(true);
			this.Next();
		}
	}
	
	/// <summary>
	/// Refreshes icons and levels only for non-empty slots, so empty slots keep whatever they
	/// showed before. The highlight then moves to the x of the active slot's icon, and the HUD and
	/// skills update only when that slot holds a hero.
	/// </summary>
	public void UpdatePlayerSlots() {

		for (int i = 0; i < this.playerLevels.Length; i++) { 
			if (this.selectedHeroes[i].sName != this.emptyPlayer.sName) {

				this.playerIcons[i].GetComponent<SimpleSprite>().SetMaterial(selectedHeroes[i].heroIconsMaterial);
				this.playerIcons[i].GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
				this.playerIcons[i].GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));

				this.playerLevels[i].Text = Strings.HUD_LV + this.selectedHeroes[i].levelCurrent;
			}
		}
		
		this.selectedHeroSprite.position = new Vector3(playerIcons[indexHero].position.x, selectedHeroSprite.position.y, selectedHeroSprite.position.z);
		
		if (this.selectedHeroes[indexHero].sName != this.emptyPlayer.sName) {
			
			this.ActiveHeroName.Text = this.selectedHeroes[indexHero].displayName.ToUpper();
			this.ActiveHeroHP.Text = this.selectedHeroes[indexHero].hpMax + "/" + this.selectedHeroes[indexHero].hpMax;
			this.ActiveHeroXP.Text = this.selectedHeroes[indexHero].xpCurrent + "/" + this.selectedHeroes[indexHero].xpNextLevel;
			// A zero xpNextLevel shows a full XP bar instead of dividing by zero.
			if (this.selectedHeroes[indexHero].xpNextLevel != 0) {
				this.ActiveHeroXpBar.Value = this.selectedHeroes[indexHero].xpCurrent/this.selectedHeroes[indexHero].xpNextLevel;
			} else {
				this.ActiveHeroXpBar.Value = 1;
			}
			
			//Select Views
			UpdateSkillsSlot();
		}
	}

	private void Update() {
		if (Input.GetKeyDown(KeyCode.UpArrow)) {
			
			Debug.Log ("MAPINDEX " + test);

			PlayEvents.IncrementLevelPlayEvent(test);

			test++;

		}
	}

	private int test = 0;
	
	/// <summary>
	/// Draws each skill icon from the active hero's material at UV_SKILL_ICONS[i]. The cast to
	/// float keeps the fill fractional: an sLevel of 4 on one of the first three skills gives 4/8 =
	/// 0.5, and an sLevel of 3 on the fourth gives 3/6 = 0.5.
	/// </summary>
	public void UpdateSkillsSlot() {

		for (int i = 0; i < this.skillIcons.Length; i++) {

			this.skillIcons[i].SetMaterial(selectedHeroes[indexHero].heroIconsMaterial);
			this.skillIcons[i].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[i].width, Constants.UV_SKILL_ICONS[i].height));
			this.skillIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[i].x, Constants.UV_SKILL_ICONS[i].y));

			if (i < 3) {
				this.skillsBars[i].Value = (float)selectedHeroes[indexHero].card.skillsDesc[i].sLevel/8;
			} else {
				this.skillsBars[i].Value = (float)selectedHeroes[indexHero].card.skillsDesc[i].sLevel/6;
			}

			this.popUpSkills[i].CreatePopUp(selectedHeroes[indexHero].card.skillsDesc[i].sName, selectedHeroes[indexHero].card.skillsDesc[i].sDescription, 300);

		}
	}
	
	/// <summary>
	/// In this code a card outside every slot is in the GUIButtonState.State.Selected state, and a
	/// slotted card is Available, so only free cards are acted on. A negative trial count on a hero
	/// that is not playable blocks the pick. Otherwise the hero fills the first empty slot; when
	/// none is empty, it replaces the hero in the active slot, whose card is freed.
	/// </summary>
	public void OnSelectHero(HeroStats heroStats) {
		
		if (Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_SKILLS) != 1) {
			InterfaceTutorial.instance.ShowSkillsTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_SKILLS, 1);
		}
		
		if (heroStats.trialRemaining > 0)
			heroStats.alreadySelected = false;
		else
			heroStats.alreadySelected = true;

		if (heroStats.card.buttonState.state == GUIButtonState.State.Selected) {

			if (heroStats.trialRemaining < 0 && heroStats.playable == false) {
				return;
			}

			this.found = false;
			
			for (int i = 0; i < this.selectedHeroes.Length; i++) {

				if (this.selectedHeroes[i].sName == this.emptyPlayer.sName) {
					this.selectedHeroes[i] = heroStats;
					this.selectedHeroes[i].card.buttonState.SetSelected(true);
					this.selectedHeroes[i].card.buttonState.ChangeState(GUIButtonState.State.Available);
					this.found = true;
					this.indexHero = i;
					i = this.selectedHeroes.Length;
				} 

			}
			if (found == false) {
				this.selectedHeroes[indexHero].alreadySelected = false;
				this.selectedHeroes[indexHero].card.buttonState.SetSelected(false);
				this.selectedHeroes[indexHero].card.buttonState.ChangeState(GUIButtonState.State.Selected);
				this.selectedHeroes[indexHero] = heroStats;
				this.selectedHeroes[indexHero].card.buttonState.SetSelected(true);
				this.selectedHeroes[indexHero].card.buttonState.ChangeState(GUIButtonState.State.Available);
			}
			
			this.UpdatePlayerSlots();
		}
		
	}

	/// <summary>
	/// Outside the heroes panel, a slot tap opens the heroes panel. Inside it, the tap makes that
	/// slot active.
	/// </summary>
	public void OnSelectCharacterSlot(int slot) {
		PlayClickSound();
		if (panelManager.CurrentPanel.name != "HeroesPanel") {

			this.CheckAutoMapSelect();
			this.ChangeToPanelHeroes();
		} else {
			this.indexHero = slot;
			this.UpdatePlayerSlots();
		}
	}

	/// <summary>
	/// A passive item shows a level badge and hides the quantity by moving it to z -2000; any other
	/// item does the opposite. An empty slot gets the empty icon. With updateIcons false, only the
	/// highlight is moved, onto itemSlot[itemIndex] at local z -4.
	/// </summary>
	private void UpdateItemSlots(bool updateIcons) {

		if (updateIcons == true) {

			for (int i = 0; i < this.itemSlot.Length; i++) {

				if (this.selectedItems[i].sName != this.emptyItem.sName) {

					if (this.selectedItems[i].isPassive) {

						var quantity = itemSlot[i].transform.Find("Quantity");
						quantity.localPosition = new Vector3(quantity.localPosition.x, quantity.localPosition.y, -2000);
						var backgroundLevel = this.itemSlot[i].transform.Find("BackgroundLevel");
						backgroundLevel.localPosition = new Vector3(backgroundLevel.localPosition.x, backgroundLevel.localPosition.y, 5);
						backgroundLevel.Find("ItemLevel").GetComponent<SpriteText>().Text = Strings.HUD_LV + alreadyBought[this.selectedItems[i].sName].ToString();
					} else {

						var quantity = itemSlot[i].transform.Find("Quantity");
						quantity.localPosition = new Vector3(quantity.localPosition.x, quantity.localPosition.y, 5);
						quantity.Find("QuantityText").GetComponent<SpriteText>().Text = alreadyBought[this.selectedItems[i].sName].ToString();
						var backgroundLevel = this.itemSlot[i].transform.Find("BackgroundLevel");
						backgroundLevel.localPosition = new Vector3(backgroundLevel.localPosition.x, backgroundLevel.localPosition.y, -2000);

					}

					this.selectedItems[i].itemCard.buttonState.SetSelected(true);
					this.itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(this.selectedItems[i].picture.width, this.selectedItems[i].picture.height));
					this.itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(this.selectedItems[i].picture.x, this.selectedItems[i].picture.y));

				} else {
					this.itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(Constants.UV_ITEM_EMPTY_DIMENSIONS.x, Constants.UV_ITEM_EMPTY_DIMENSIONS.y));
					this.itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(Constants.UV_ITEM_EMPTY.x, Constants.UV_ITEM_EMPTY.y));
				}
			}
		}
		
		selectedItemSprite.parent = itemSlot[itemIndex].transform;
		selectedItemSprite.localPosition = new Vector3(0, 0, -4);
	}
	
	/// <summary>
	/// Adds to a non-zero count, and otherwise starts the count at quantity; for example, owning 2
	/// and buying 3 saves 5. The card goes back to the free state, and the total is persisted.
	/// </summary>
	public void BuyItemPack(Skill attributes, int quantity) {

		if (alreadyBought.ContainsKey(attributes.sName) && alreadyBought[attributes.sName] != 0) {
			alreadyBought[attributes.sName] += quantity;
			attributes.itemQuantity += quantity;
		} else {
			alreadyBought[attributes.sName] = quantity;
			attributes.itemQuantity = quantity;
		}

		attributes.itemCard.buttonState.ChangeState (GUIButtonState.State.Selected);

		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName]);
		
	}

	/// <summary>
	/// An owned item (non-zero count) gains one unit if its card is Buyable. It then goes to the
	/// slot that already holds it, or to the first empty slot, which moves itemIndex to the next
	/// slot, capped at 4. An unowned item takes the first empty slot and its count is set to 1. If
	/// no slot was found, the item replaces the active slot and that slot's old card is freed.
	/// </summary>
	public void OnSelectItem(Skill attributes) {
		found = false;
		if (alreadyBought.ContainsKey(attributes.sName) && alreadyBought[attributes.sName] != 0) {
			if (attributes.itemCard.buttonState.state == GUIButtonState.State.Buyable) {
				alreadyBought[attributes.sName] ++;
				attributes.itemQuantity ++;
				Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName]);
			}
			for (int i=0; i < this.selectedItems.Length; i++) {
				if (this.selectedItems[i].sName == attributes.sName) {
					this.selectedItems[i] = attributes;
					found = true;
					itemIndex = i;
					i = this.selectedItems.Length;
				} else if (this.selectedItems[i].sName == this.emptyItem.sName) {
					this.selectedItems[i] = attributes;
					itemIndex = i + 1;
					found = true;
					// Filling the last slot gives itemIndex 5, which is pulled back to 4 so it
					// stays a valid slot index.
					if (itemIndex == this.selectedItems.Length) {
						itemIndex--;
					}
					i = this.selectedItems.Length;
				}
			}
		} else {
			for (int i=0; i < this.selectedItems.Length; i++) {
				if (this.selectedItems[i].sName == this.emptyItem.sName) {
					this.selectedItems[i] = attributes;
					itemIndex = i + 1;
					found = true;
					if (itemIndex == this.selectedItems.Length) {
						itemIndex--;
					}
					break;
				}
			}
			alreadyBought[attributes.sName] = 1;
			attributes.itemQuantity = 1;
			Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName]);
		}

		if (found == false) {
			if (selectedItems[itemIndex] != emptyItem) {
				this.selectedItems[itemIndex].itemCard.buttonState.SetSelected(false);
				this.selectedItems[itemIndex].itemCard.buttonState.ChangeState(GUIButtonState.State.Selected);
			}
			this.selectedItems[itemIndex] = attributes;
		}
		UpdateItemSlots(true);
	}
	
	/// <summary>
	/// slot is 1-based, so a tap on slot 1 makes itemIndex 0. Outside the items panel, the map and
	/// heroes are auto-filled first.
	/// </summary>
	public void OnSelectItemSlot(int slot) {
		
		PlayClickSound();
		
		if (panelManager.CurrentPanel.name != "ItemsPanel") {
			this.ChangeToPanelItems();
			this.CheckAutoMapSelect();
			this.CheckAutoHeroesSelect();
		}
		
		itemIndex = slot - 1; 
		
		this.UpdateItemSlots(false);
	}

	public void SMSButon() {
	}

	/// <summary>
	/// Opens the set-up screen: it refreshes currency, switches the back button to Back and shows
	/// the store button. A normal match starts on the map panel; a quick match starts on the heroes
	/// panel with an ad and the finished-trial message.
	/// </summary>
	private void ShowBanner() {

		UpdateGold();

		#region set buttons behaviors

		PlayClickSound();

		BackButtonManager.instance.SetButtonFunction(this.Back);

		if (!Constants.NO_IAP) {  
			if (storeButton != null) {
				storeButton.localPosition = new Vector3(storeButton.localPosition.x, storeButton.localPosition.y, -10);
			}			

			if (storeButtonBack != null) {
				storeButtonBack.localPosition = new Vector3(storeButtonBack.localPosition.x, storeButtonBack.localPosition.y, -2000);
			}
		}

		#endregion
		

		if (isQuickMatch == false) {
			
			panelManager.DismissImmediate();
			panelManager.BringInImmediate("MapsPanel");
			CheckUnlockedLevels();
			
			Vector3 positionStorePanel = heroesScroller.transform.position;
			positionStorePanel.z = 100;
			heroesScroller.transform.position = positionStorePanel;
			
			Vector3 positionMapPanel = mapScroller.transform.position;
			positionMapPanel.z = 100;
			mapScroller.transform.position = positionMapPanel;
			
		} else {
			
			Vector3 positionMapPanel = heroesScroller.transform.position;
			positionMapPanel.z = 100;
			heroesScroller.transform.position = positionMapPanel;
			
			Vector3 positionStorePanel = mapScroller.transform.position;
			positionStorePanel.z = 400;
			mapScroller.transform.position = positionStorePanel;
			
			AdsManager.DisplayAd("quick_match");
			
			panelManager.DismissImmediate();
			panelManager.BringInImmediate("HeroesPanel");
			ShowFinishedTrials();
			
		}
		
		//SHOW INTERFACE TUTORIAL
		
		if (Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_MAP) != 1 && isQuickMatch == false) {
			
			InterfaceTutorial.instance.ShowMapTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_MAP, 1);
			
		}
		
	}

	/// <summary>
	/// Does nothing when a KeepOnScene instance exists. Otherwise it loads the tutorial map and the
	/// level.
	/// </summary>
	private void OnTutorial() {
		
		if (KeepOnScene.instance != null) {
			return;
		}
		
		this.PlayClickSound();
		this.tutorialMap.LoadMap();
		
		this.LoadLevel();
	}

	private void OnPlayNow() {
		this.isQuickMatch = true;
		ShowBanner();
	}
	
	public void NotEnoughGoldPopUp() {
		PopUpManager.instance.NotEnoughGoldPopUp();
	}
	
	public void NotEnoughCrystalsPopUp() {
		PopUpManager.instance.NotEnoughCrystalsPopUp();
	}

	/// <summary>
	/// Toggles the hero slot panel between its captured position and 17 units below it, over one
	/// second with iTween, and swaps which arrow is shown.
	/// </summary>
	private void ShowHeroesPanel() {
		
		PlayClickSound();
		
		if (originalHeroesPanelPosition == Vector3.zero) {
			originalHeroesPanelPosition = heroesPanel.position;
		}
		if (heroesPanelShowing == true) {
			heroesPanelArrowUp.enabled = true;
			heroesPanelArrowDown.enabled = false;
			iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y - 17, originalHeroesPanelPosition.z) , 1.0f);
			heroesPanelShowing = false;
		} else {
			heroesPanelArrowUp.enabled = false;
			heroesPanelArrowDown.enabled = true;
			iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y, originalHeroesPanelPosition.z) , 1.0f);
			heroesPanelShowing = true;
		}
		
	}

	/// <summary>
	/// The second argument is false only when the map's primary objective is TUTORIAL.
	/// </summary>
	public void LoadLevel() {

		AudioManager.instance.StopMusic();

		if (MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL) {
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, false, false, true);
		} else {
			
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
			
		}

	}

	/// <summary>
	/// Clears the shared static hero list and sets it to null. SortHeroesList reads its Count, so
	/// it throws if the list is not assigned again before the next use.
	/// </summary>
	void OnDestroy() {

		if (HeroSelectionTemplate.allHeroes != null) {
			HeroSelectionTemplate.allHeroes.Clear();
			HeroSelectionTemplate.allHeroes.TrimExcess();
			HeroSelectionTemplate.allHeroes = null;
		}
	}

	/// <summary>
	/// Scrolls the active list forward by two items. The right arrow hides once the snapped index
	/// is within two of the end (one for heroes); for example, a map list of 10 items hides it at
	/// index 8.
	/// </summary>
	private void MoveActiveScrollRight() {

		scrollLeftArrow.SetActive(true);

		if (panelManager.CurrentPanel.name == "MapsPanel") {
			mapScroller.ScrollToItem(mapScroller.SnappedItem.Index + 2, 0.5f);

			if (mapScroller.SnappedItem.Index >= mapScroller.Count - 2) {
				scrollRightArrow.SetActive(false);
			}

		} else if (panelManager.CurrentPanel.name == "HeroesPanel") {
			heroesScroller.ScrollToItem(heroesScroller.SnappedItem.Index + 2, 0.5f);

			if (heroesScroller.SnappedItem.Index >= heroesScroller.Count - 1) {
				scrollRightArrow.SetActive(false);
			}

		} else if (panelManager.CurrentPanel.name == "ItemsPanel") {
			itemsScroller.ScrollToItem(itemsScroller.SnappedItem.Index + 2, 0.5f);

			if (itemsScroller.SnappedItem.Index >= itemsScroller.Count - 2) {
				scrollRightArrow.SetActive(false);
			}

		}


	}

	/// <summary>
	/// Scrolls back by two items and hides the left arrow once the snapped index is at 0 or below.
	/// </summary>
	private void MoveActiveScrollLeft() {
		
		scrollRightArrow.SetActive(true);
		
		if (panelManager.CurrentPanel.name == "MapsPanel") {
			mapScroller.ScrollToItem(mapScroller.SnappedItem.Index - 2, 0.5f);
			
			if (mapScroller.SnappedItem.Index <= 0) {
				scrollLeftArrow.SetActive(false);
			}
			
		} else if (panelManager.CurrentPanel.name == "HeroesPanel") {
			heroesScroller.ScrollToItem(heroesScroller.SnappedItem.Index - 2, 0.5f);
			
			if (heroesScroller.SnappedItem.Index <= 0) {
				scrollLeftArrow.SetActive(false);
			}
			
		} else if (panelManager.CurrentPanel.name == "ItemsPanel") {
			itemsScroller.ScrollToItem(itemsScroller.SnappedItem.Index - 2, 0.5f);
			
			if (itemsScroller.SnappedItem.Index <= 0) {
				scrollLeftArrow.SetActive(false);
			}
			
		}

	}

	/// <summary>
	/// Makes the map and hero lists active at z 100, hides both highlights and checks unlocked
	/// levels.
	/// </summary>
	private void ChangeToPanelMaps() {

		AjustZ(heroesScroller.gameObject, 100);
		AjustZ(mapScroller.gameObject, 100);
		panelManager.BringIn("MapsPanel");
		slotsPanelManager.BringIn("MapSlotsPanel");
		selectedHeroSprite.gameObject.SetActive(false);
		selectedItemSprite.gameObject.SetActive(false);
		playNowTex.Text = Strings.MENU_NEXT_AUTO;

		CheckUnlockedLevels();
	}

	private void ChangeToPanelHeroes() {

		AjustZ(heroesScroller.gameObject, 100);
		AjustZ(mapScroller.gameObject, 400);
		AjustZ(itemsScroller.gameObject, 400);
		panelManager.BringIn("HeroesPanel");
		slotsPanelManager.BringIn("HeroSlotsPanel");
		selectedHeroSprite.gameObject.SetActive(true);
		selectedItemSprite.gameObject.SetActive(false);
		playNowTex.Text = Strings.MENU_NEXT_AUTO;
		ShowFinishedTrials();
	}

	private void ChangeToPanelItems() {

		AjustZ(heroesScroller.gameObject, 400);
		AjustZ(mapScroller.gameObject, 400);
		AjustZ(itemsScroller.gameObject, 100);

		if (Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_ITEMS) != 1) {
			InterfaceTutorial.instance.ShowItemTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_ITEMS, 1);
		}

		//Show Deprecate Warning
		if (receivedCrystals > 0 || receivedGold > 0) {

			PopUpManager.instance.ShowMessage(Strings.DEPRECIATE_WARNING + receivedCrystals.ToString());
			receivedCrystals = 0;
			receivedGold = 0;
		}

		selectedItemSprite.gameObject.SetActive(true);
		selectedHeroSprite.gameObject.SetActive(false);

		playNowTex.Text = Strings.MENU_PLAY_NOW;

		panelManager.BringIn("ItemsPanel");
		slotsPanelManager.BringIn("ItemSlotsPanel");
		CheckItemsScrollArrow();
	}

	private void ChangeToPanelSkins() {
		
		AjustZ(heroesScroller.gameObject, 400);
		AjustZ(mapScroller.gameObject, 400);
		
		selectedHeroSprite.gameObject.SetActive(true);
		selectedItemSprite.gameObject.SetActive(false);
		
		playNowTex.Text = Strings.MENU_NEXT_AUTO;

		BringSkinScreen();
		
	}

	/// <summary>
	/// Sets the world z only, keeping x and y.
	/// </summary>
	private void AjustZ(GameObject go, int z) {

		Vector3 position = go.transform.position;
		position.z = z;
		go.transform.position = position;

	}

	private void ShowNotification() {
	}

	/// <summary>
	/// Counts map indexes 0 to 40 (41 keys) whose main objective flag is 1. The stored
	/// "UnlockedLevels" value is only ever raised.
	/// </summary>
	private void CheckUnlockedLevels() {

		int totalLevelsUnlocked = 0;
		
		for (int i = 0; i <= 40; i++) {
			if (Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + i + SaveKey.MAP_MAIN_OBJECTIVE) == 1) {
				totalLevelsUnlocked++;
			}
		}

		if (totalLevelsUnlocked > Profile.instance.RestoreInt("UnlockedLevels")) {
			Profile.instance.Save("UnlockedLevels", totalLevelsUnlocked);
			Debug.Log("Give Reward");
		}
	}

	/// <summary>
	/// When heroes have finished their trial, their names are joined one per line into a single
	/// message, and then the list and the count are reset so the message shows once.
	/// </summary>
	private void ShowFinishedTrials() {
		
		
		
		if (trialManager == null) {
			
			trialManager = GameObject.Find("TrialManager").GetComponent<TrialManager>();
			
		}
		
		if (trialManager.heroesFinishedTrial >= 1) {
			Debug.Log("FINISHED TRIAL");
			
			string tempHeroNames = string.Empty;
			// The loop uses heroesFinishedTrial as its count, so tempHeroes needs at least that
			// many entries.
			for (int i = 0; i < trialManager.heroesFinishedTrial; i++) {
				
				tempHeroNames += trialManager.tempHeroes[i] + "\n";
				
			}
			
			
			if (popUpManager == null) {
				popUpManager = GameObject.Find("PopUpManager");
			}
			
			popUpManager.SendMessage("ShowMessage", Strings.TRIAL_TRIAL_OVER_01 + tempHeroNames + Strings.TRIAL_TRIAL_OVER_02);

			trialManager.tempHeroes.Clear();
			trialManager.heroesFinishedTrial = 0;
			
		}

	}

	private void CheckItemsScrollArrow() {
	}

	/// <summary>
	/// The list is rebuilt only when the active hero has a skinList and differs from
	/// currentSkinDisplay. All items are removed from index 0, then created on the first visit or
	/// re-added from the dictSkinList cache.
	/// </summary>
	public void BringSkinScreen() {

		panelManager.BringIn(SELECT_SKIN_PANEL);

		if (selectedHeroes[indexHero].skinList != null && currentSkinDisplay != selectedHeroes[indexHero].sName) {

			if (skinScrollList.Count > 0) {
				for (int j = skinScrollList.Count, i = 0; i < j; i++) {
					skinScrollList.RemoveItem(0, false);
				}
			}

			if (!dictSkinList.ContainsKey(selectedHeroes[indexHero].sName)) {
				dictSkinList[selectedHeroes[indexHero].sName] = new List<IUIListObject>();
				foreach (SkinTemplate skinTemplate in selectedHeroes[indexHero].skinAttList) {

					IUIListObject item = skinScrollList.CreateItem(skinTemplate.gameObject);
					dictSkinList[selectedHeroes[indexHero].sName].Add(item);
					item.gameObject.GetComponent<SkinTemplate>().SetSkin();

				}
			} else {
				foreach (IUIListObject item in dictSkinList[selectedHeroes[indexHero].sName]) {

					item.gameObject.GetComponent<SkinTemplate>().SetSkin();
					skinScrollList.AddItem(item);

				}
			}



			// Stored SKIN_ID 3 scrolls to item 1 and stored 1 scrolls to item 3; any other value
			// is used as the item index, so 2 goes to item 2.
			if (Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID) == 3) {
				skinScrollList.ScrollToItem(1, 0);
			} else if (Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID) == 1) {
				skinScrollList.ScrollToItem(3, 0);
			} else {
				skinScrollList.ScrollToItem(Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID), 0);
			}


			UpdateSnappedSkinCard(skinScrollList.SnappedItem);
			UIScrollList.ItemSnappedDelegate skinListScript = new UIScrollList.ItemSnappedDelegate(this.UpdateSnappedSkinCard);
			skinScrollList.AddItemSnappedDelegate(skinListScript);
			
			// Marks the snapped skin as selected and saves its intIndex as the hero's SKIN_ID
			// whenever the list is rebuilt.
			SkinBtnSelect();
			currentSkinDisplay = selectedHeroes[indexHero].sName;
		}
		
		// Runs even without a rebuild, so the slot highlight and HUD follow indexHero.
		UpdatePlayerSlots();
	}

	/// <summary>
	/// The checks run in order: the selected skin shows "selected", a free skin or one whose skinID
	/// flag is 1 shows "available", and any other skin shows the buy button.
	/// </summary>
	void UpdateSnappedSkinCard(IUIListObject snappedItem) {

		skinInFocus = snappedItem.gameObject.GetComponent<SkinTemplate>();

		if (skinInFocus.isSelected) {
			SetSkinBtnSelected();
		} else if (skinInFocus.isFree) {
			SetSkinBtnAvailable();
		} else if (Profile.instance.RestoreInt(skinInFocus.skinID) == 1) {
			SetSkinBtnAvailable();
		} else {
			SetSkinBtnBuyable();
		}
	}

	/// <summary>
	/// Brings the buy button and price forward at z 0 and shows the gold icon or the crystal icon
	/// according to isGold. The other buttons move to z -2000.
	/// </summary>
	void SetSkinBtnBuyable () {
		
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x, skinBtnBuy.localPosition.y, 0);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x, skinBtnSelected.localPosition.y, -2000);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x, skinBtnAvailable.localPosition.y, -2000);
		skinBtnPrice.Text = skinInFocus.price.ToString();
		skinBtnCenterText.Text = string.Empty;
		skinBtnText.Text = Strings.MENU_BUY;

		if (skinInFocus.isGold) {
			
			skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -2000);
			skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -1);
			
		} else {
			
			skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -1);
			skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -2000);
			
		}
		
	}
	
	/// <summary>
	/// Shows only the "selected" state; the price and currency icons are cleared or moved away.
	/// </summary>
	void SetSkinBtnSelected () {
		
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x, skinBtnBuy.localPosition.y, -2000);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x, skinBtnSelected.localPosition.y, 0);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x, skinBtnAvailable.localPosition.y, -2000);
		skinBtnPrice.Text = string.Empty;
		skinBtnCenterText.Text = Strings.MENU_SELECTED;
		skinBtnText.Text = string.Empty;
		
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -2000);
		
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -2000);
		
	}
	
	/// <summary>
	/// Shows only the "available" state, with no price or currency icon.
	/// </summary>
	void SetSkinBtnAvailable () {
		
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x, skinBtnBuy.localPosition.y, -2000);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x, skinBtnSelected.localPosition.y, -2000);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x, skinBtnAvailable.localPosition.y, 0);
		
		skinBtnPrice.Text = string.Empty;
		skinBtnCenterText.Text = Strings.MULTIPLAYER_SELECT_SKIN;
		skinBtnText.Text = string.Empty;
		
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -2000);
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -2000);
		
	}

	/// <summary>
	/// A gold skin is unlocked when "_gold" covers the price: the skinID flag is saved as 1 and the
	/// price is saved into "_gold" as a negative amount. A crystal skin also needs enough crystals,
	/// for example 150 against a price of 100. A hero whose "_trial" value is above 0 gets the
	/// not-owned message on either crystal path, before the shortage popup.
	/// </summary>
	void SkinBtnBuy () {
		if (skinInFocus.isGold) {
			
			if (Profile.instance.RestoreInt("_gold") >= skinInFocus.price) {
				
				Profile.instance.Save(skinInFocus.skinID, 1);
				Profile.instance.Save("_gold", -skinInFocus.price, false);
				
				SkinBtnSelect();
				UpdateGold();
				
			} else {
				
				NotEnoughGoldPopUp();
				
			}
			
		} else {
			
			if (Profile.instance.RestoreInt("_crystals") >= skinInFocus.price) { //Check if User has crystals
				
				if (Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + "_trial") > 0) {
					
					if (popUpManager == null) {
						popUpManager = GameObject.Find("PopUpManager");
					}
					
					popUpManager.SendMessage("ShowMessage", Strings.TRIAL_HERO_NOT_OWNED);
					return;
				}
				
				Profile.instance.Save(skinInFocus.skinID, 1);
				Profile.instance.Save("_crystals", -skinInFocus.price, false);
				
				SkinBtnSelect();
				UpdateGold();

				//Analytics
				if (GameObject.Find("Analytics") != null) {
					analytics.ClearData();
					analytics.AddData("Unlock Skin", selectedHeroes[indexHero].sName + " " + Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID));
					analytics.SendData(SaveKey.FLURRY_PURCHASE);
				}
				
			} else {
				if (Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + "_trial") > 0) {
					
					if (popUpManager == null) {
						popUpManager = GameObject.Find("PopUpManager");
					}
					
					popUpManager.SendMessage("ShowMessage", Strings.TRIAL_HERO_NOT_OWNED);
					return;
				}
				
				NotEnoughCrystalsPopUp();
				
			}
			
		}
	}
	
	/// <summary>
	/// Moves the selected mark from the previous skin to the focused one and saves the focused
	/// skin's intIndex under the active hero's SKIN_ID.
	/// </summary>
	private void SkinBtnSelect () {
		
		if (selectedSkin != null) {
			selectedSkin.isSelected = false;
		}
		
		skinInFocus.isSelected = true;
		selectedSkin = skinInFocus;
		Profile.instance.Save(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID, skinInFocus.intIndex);
		SetSkinBtnSelected();
	}

	public void SetTutorialHero(UIListItemContainer hero) {
		tutorialHero = hero;
	}

	/// <summary>
	/// Awake registers this as the back button handler while the main menu is shown.
	/// </summary>
	public void Quit() {
		options.Quit();
	}
}
