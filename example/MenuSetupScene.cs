/*
 * Builds the match-setup half of the menu scene and returns the SetUpMatch that Build wires to the
 * main menu's buttons. BuildSetup first makes the item, map and hero lists at the scene root. It
 * then builds the SetUpMatchManager panel with its header, four setup panels, skin buttons and
 * slot panels. Last comes the interface tutorial, which holds the map list and the first skill and
 * item slots. Cards are UIButtons whose OnTap goes to the card script; slot buttons reach
 * SetUpMatch by the name SetUpMatchManager through EZButtonParameters.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menu scene's match setup: the SetUpMatchManager panel with its panels, slots and skin
/// buttons; the map, hero and item lists with their cards and prefabs; the interface tutorial,
/// TrialManager and Analytics.
/// </summary>
public static partial class MenuScene
{
	static SetUpMatch BuildSetup(UIPanelManager menu)
	{
		GameObject prefabs = Make.Object("SetupPrefabs", (Transform)null);
		// Children of this root, such as the hero card, the unlock cards, the skins and the empty
		// item, are inactive in the hierarchy.
		prefabs.SetActive(false);
		GameObject anchor = GameObject.Find("OptionsAnchor");
		// Null when no active OptionsAnchor exists, which leaves the header's store buttons with a
		// null script.
		Options options = anchor == null ? null : anchor.GetComponent<Options>();

		// The item cards come first: they register their items on Start, before SetUpMatch sorts them.
		UIScrollList itemList = Make.Add<UIScrollList>("ItemScrollList", null);
		Skill[] items = Make.Array(MatchScene.items.Length, i => Item(itemList, i + 1, MatchScene.items[i], MatchScene.passive[i]));
		ItemPackReceiver packs = itemList.gameObject.AddComponent<ItemPackReceiver>();
		// Packs use indices into MatchScene.items: the attacker pack gives 3 Bombs, the healer
		// pack 3 Health Potions, and the regalia pack one Power Ring and one Iron Shield.
		packs.attackerPack = Pack(new[] { items[3] }, 3);
		packs.healerPack = Pack(new[] { items[2] }, 3);
		packs.leaderRegaliaPack = Pack(new[] { items[0], items[1] }, 1);

		UIScrollList mapList = Make.Add<UIScrollList>("MapScroller", null);
		string[] mapNames = { "Green Valley", "Dry Canyon", "Frozen Lake" };
		for (int i = 0; i < mapNames.Length; i++)
		{
			MapSelectionTemplate map = Card<MapSelectionTemplate>("Map" + (i + 1), mapList.gameObject);
			// Map ids run 1 to 3 and list indices 0 to 2; only the third map, Frozen Lake, has
			// SURVIVAL as its primary objective.
			map.attributes = Map(i, i + 1, mapNames[i], i == 2 ? MapInfoLoader.PrimaryObjective.SURVIVAL : MapInfoLoader.PrimaryObjective.SOURCE);
			map.selectButton = State(map.gameObject);
			map.image = Make.Simple("Image", map.gameObject, 300f, 160f);
			map.secondaryObjectives = Make.Simple("SecondaryObjectives", map.gameObject, 200f, 40f);
			map.nameText = Make.Label("Name", map.gameObject);
			map.objectivesText = Make.Label("Objectives", map.gameObject);
			mapList.AddItem(map.GetComponent<UIListItemContainer>());
		}

		BuildHeroList(prefabs);

		// This panel is named SetUpMatchManager, the name that the main menu's change-panel
		// buttons and every Parameter slot button target.
		SetUpMatch s = Make.Panel("SetUpMatchManager", menu).gameObject.AddComponent<SetUpMatch>();
		GameObject go = s.gameObject;
		s.audioClick = Make.Clip("click");
		s.audioBack = Make.Clip("back");
		s.mainMenuPanelManager = menu;
		s.trialManager = Make.Add<TrialManager>("TrialManager", null);
		Make.Add<Analytics>("Analytics", null);
		// Placeholders for an empty hero slot and an empty item slot; the item's ItemAutoID of -1
		// lies outside the card ids 1 to 4.
		s.emptyPlayer = new HeroStats { sName = "empty", displayName = string.Empty };
		// Three null entries, one per hero slot.
		s.defaultSelectedHeroesFixed = new HeroStats[3];
		s.emptyItem = Make.Add<Skill>("EmptyItem", prefabs);
		s.emptyItem.sName = "empty";
		s.emptyItem.ItemAutoID = -1;
		// Quick match uses list index -1 and id 100, so Map gives it Map1 and a victory bonus of
		// 10 × 102 = 1020.
		s.quickMatchMap = Map(-1, 100, "Quick Match", MapInfoLoader.PrimaryObjective.SOURCE);
		s.quickMatchMap.isQuickMatch = true;
		// The tutorial's id -1 gives Map2, a victory bonus of 10 and 0 for the enemy HeroConfig's
		// 1 + id % 3; its hint is then replaced.
		s.tutorialMap = Map(-1, -1, "tutorial", MapInfoLoader.PrimaryObjective.TUTORIAL);
		s.tutorialMap.hint = Strings.PAUSE_TUTORIAL_HINT;

		// Header: account level, gold and crystals, the store buttons and the offers.
		s.level = Make.Label("Level", go);
		s.gold = Make.Label("Gold", go);
		s.crystals = Make.Label("Crystals", go);
		s.backgroundHeader = Make.Sprite("BackgroundHeader", go).gameObject;
		// The no-IAP header sits at local z 2000, and the store back button below at -2000.
		s.backgroundHeaderNoIAP = Make.Sprite("BackgroundHeaderNoIAP", go, 2000f).gameObject;
		UIButton store = Make.Button("BtnStore", go, options, "ShowStore");
		s.storeButton = store.transform;
		s.storeBtnText = Make.Label("Text", store.gameObject);
		s.storeButtonBack = Z(Make.Button("BtnStoreBack", go, options, "BackFromStore"), -2000f).transform;
		s.videoButton = Make.Button("VideoButton", go, null, null);
		s.tapjoyButton = Make.Button("TapjoyButton", go, null, null);
		s.smsButton = Make.Object("BtnSMS", go);
		s.restorePurchases = Make.Object("BtnRestorePurchases", go);
		s.notInPremium = new GameObject[] { s.videoButton.gameObject, s.tapjoyButton.gameObject, s.crystals.gameObject, Make.Object("BtnGetMore", go) };
		// All four fields share one empty array instance.
		s.notInChina = s.notInMultiplayer = s.notInWelrabex = s.onlyInPlayServices = new GameObject[0];
		s.scrollLeftArrow = Make.Sprite("ScrollLeft", go).gameObject;
		s.scrollRightArrow = Make.Sprite("ScrollRight", go).gameObject;

		// The four setup panels, and Next and Back.
		s.panelManager = Make.Add<UIPanelManager>("SetUpPanels", go);
		// MapsPanel is the panel this manager starts on.
		s.panelManager.initialPanel = Make.Panel("MapsPanel", s.panelManager);
		Make.Panel("HeroesPanel", s.panelManager);
		GameObject skins = Make.Panel("HeroSkinPanel", s.panelManager).gameObject;
		Make.Panel("ItemsPanel", s.panelManager);
		s.playNowTex = Make.Label("Text", Make.Button("BtnNext", go, s, "Next").gameObject);
		Make.Button("BtnBack", go, s, "Back");

		// Skin panel: the list and the buttons that SetUpMatch swaps by z.
		s.skinScrollList = Make.Add<UIScrollList>("SkinScrollList", skins);
		UIButton buy = Z(Make.Button("BtnSkinBuy", skins, s, "SkinBtnBuy"), -2000f);
		s.skinBtnBuy = buy.transform;
		s.skinBtnText = Make.Label("Text", buy.gameObject);
		s.skinBtnPrice = Make.Label("Price", buy.gameObject);
		s.skinBtnGold = Make.Sprite("Gold", buy.gameObject, -2000f).transform;
		s.skinBtnCrystal = Make.Sprite("Crystal", buy.gameObject, -2000f).transform;
		s.skinBtnAvailable = Z(Make.Button("BtnSkinSelect", skins, s, "SkinBtnSelect"), -2000f).transform;
		s.skinBtnSelected = Make.Sprite("SkinSelected", skins, -2000f).transform;
		s.skinBtnCenterText = Make.Label("CenterText", skins);

		// Slots: heroes with the hero's HUD and skills, items, maps.
		UIPanelManager slots = Make.Add<UIPanelManager>("SlotsPanelManager", go);
		GameObject heroPanel = Make.Panel("HeroSlotsPanel", slots).gameObject;
		GameObject itemPanel = Make.Panel("ItemSlotsPanel", slots).gameObject;
		Make.Panel("MapSlotsPanel", slots);
		GameObject heroSlots = Make.Object("HeroSlots", heroPanel);
		heroSlots.transform.localPosition = new Vector3(0f, -300f, 0f);
		// The row itself is a 400 by 80 SimpleSprite, which the tutorial holds as heroesHud.
		SimpleSprite heroesHud = heroSlots.AddComponent<SimpleSprite>();
		heroesHud.width = 400f;
		heroesHud.height = 80f;
		GameObject arrows = Make.Button("HeroButtonPanel", heroSlots, s, "ShowHeroesPanel").gameObject;
		Make.Sprite("Up", arrows);
		Make.Sprite("Down", arrows);
		Make.Sprite("Selected", heroSlots);
		for (int i = 0; i < 3; i++)
		{
			// Slots stand 120 apart at x -120, 0 and 120, and send OnSelectCharacterSlot with 0, 1
			// and 2.
			UIButton slot = Parameter(Make.Button("_PlayerSlot" + (i + 1), heroSlots, null, null), "OnSelectCharacterSlot", i);
			slot.transform.localPosition = new Vector3(-120f + 120f * i, 0f, 0f);
			Make.Simple("HeroIcon", slot.gameObject);
			Make.Label("HeroLevel", Make.Object("BackgroundLevel", slot.gameObject));
		}
		Make.Label("HeroHUDName", heroPanel);
		Make.Label("HeroHUDHP", heroPanel);
		Make.Label("HeroHUDXP", heroPanel);
		Make.Add<UIProgressBar>("HPBar", heroPanel);
		Make.Add<UIProgressBar>("XPBar", heroPanel);
		UIButton skillHud = null;
		for (int i = 0; i < 4; i++)
		{
			// A tap on a skill slot shows its pop-up; a tap on the pop-up closes it.
			UIButton popUp = Make.Button("SkillPopUp" + i, heroPanel, null, "OnDismiss");
			// Each pop-up gets a PopUpFrame moved to its hidden z. The pop-up's OnDismiss and the
			// skill slot's OnSelect both go to that frame.
			PopUpFrame frame = Frame(popUp.gameObject);
			popUp.scriptWithMethodToInvoke = frame;
			UIButton skill = Make.Button("Skill0" + (i + 1) + "Slot", heroPanel, frame, "OnSelect");
			Make.Simple("Icon", skill.gameObject);
			Make.Add<UIProgressBar>("SkillLevelBar", skill.gameObject);
			// ?? keeps the first slot made, Skill01Slot, for the tutorial.
			skillHud = skillHud ?? skill;
		}
		UIButton itemHud = null;
		for (int i = 0; i < 5; i++)
		{
			// Item slots send 1 to 5, not 0 to 4, to OnSelectItemSlot, and stand 100 apart from x
			// -200 to 200.
			UIButton slot = Parameter(Make.Button("Item0" + (i + 1) + "Slot", itemPanel, null, null), "OnSelectItemSlot", i + 1);
			slot.transform.localPosition = new Vector3(-200f + 100f * i, 0f, 0f);
			Make.Simple("Icon", slot.gameObject);
			Make.Label("QuantityText", Make.Object("Quantity", slot.gameObject));
			Make.Label("ItemLevel", Make.Object("BackgroundLevel", slot.gameObject));
			// Keeps Item01Slot for the tutorial.
			itemHud = itemHud ?? slot;
		}
		Make.Sprite("SelectedItemSprite", itemPanel);

		// The interface tutorial: its pop-up's button steps through it.
		InterfaceTutorial tutorial = Make.Add<InterfaceTutorial>("InterfaceTutorial", null);
		tutorial.audioClick = s.audioClick;
		tutorial.audioBack = s.audioBack;
		tutorial.interfaceHighLights = Make.Object("InterfaceHighLights", tutorial.gameObject).transform;
		Make.Sprite("Mask", tutorial.interfaceHighLights.gameObject);
		tutorial.tutorialPopUp = Frame(Make.Object("TutorialPopUp", tutorial.gameObject));
		// The button sits under the frame's Buttons child and calls NextPass on the tutorial.
		Make.Button("BtnNext", tutorial.tutorialPopUp.buttons.gameObject, tutorial, "NextPass");
		tutorial.mapScrollList = mapList;
		tutorial.heroesHud = heroesHud;
		tutorial.skillHud = skillHud;
		tutorial.itemHud = itemHud;
		return s;
	}

	/// <summary>
	/// The hero list: its card prefabs and the heroes. Knight, Archer and Mage are playable; Golem
	/// has a crystal price, Pill Bug and Ranger a gold one; Ranger (level 3) is the hero that a
	/// saved "Ranger_trial" puts on trial.
	/// </summary>
	static void BuildHeroList(GameObject prefabs)
	{
		// Named HeroScrollList and left at the scene root, so Build can find it by name for
		// IAPReferences.
		UIScrollList heroList = Make.Add<UIScrollList>("HeroScrollList", null);
		HeroInformation info = heroList.gameObject.AddComponent<HeroInformation>();
		HeroSelectionTemplate card = Card<HeroSelectionTemplate>("HeroCard", prefabs);
		card.buttonState = State(card.gameObject);
		card.nameText = Make.Label("Name", card.gameObject);
		card.levelText = Make.Label("Level", card.gameObject);
		card.priceText = Make.Label("Price", card.gameObject);
		card.icon = Make.Simple("Icon", card.gameObject);
		card.lockMark = Make.Sprite("Lock", card.gameObject).gameObject;
		card.featuredMark = Make.Sprite("Featured", card.gameObject).gameObject;
		// HeroInformation gets a template rather than finished cards; the one card built here
		// lives under the inactive prefabs root.
		info.heroTemplate = card.gameObject;
		info.lastItem = Make.Label("ComingSoonCard", prefabs, "More heroes soon").gameObject;
		info.enableUnlockAllHeroes = true;
		// Each unlock card takes a product id and the name of the method its purchase calls.
		info.unlockAllHeroesTemplate = Unlock("UnlockAllCard", prefabs, "lh_unlock_heroes", "UnlockAllHeroes");
		info.pillbugUnlockCard = Unlock("PillBugCard", prefabs, "lh_unlock_pillbug", "Unlockbillbug");
		// One HeroStats per heroes row in the same order, so the array index matches the row's
		// place in heroes.
		info.heroStatsArray = Make.Array(heroes.Length, i => Hero(prefabs, i));
	}

	/// <summary>
	/// The hero list in AutoID order, which the match takes its team from too: name, level, hit
	/// points, xp and xp for the next level, crystal and gold price, skin price, skin for gold.
	/// </summary>
	public static readonly (string name, int level, int hp, int xp, int xpNext, int crystals, int gold, int skinPrice, bool skinForGold)[] heroes =
	{
		("Knight", 2, 620, 40, 100, 0, 0, 300, true),
		("Archer", 1, 480, 10, 80, 0, 0, 20, false),
		("Mage", 1, 450, 0, 80, 0, 0, 300, true),
		("Golem", 4, 900, 0, 150, 100, 0, 0, false),
		("Pill Bug", 1, 500, 0, 80, 0, 3000, 0, false),
		("Ranger", 3, 560, 0, 120, 0, 5000, 40, false)
	};

	/// <summary>
	/// A hero; skinPrice above 0 gives it two skins, the free one (saved index 0) and one bought
	/// with gold or crystals (saved index 3, second in the list, as BringSkinScreen maps it).
	/// </summary>
	static HeroStats Hero(GameObject prefabs, int id)
	{
		var (name, level, hp, xp, xpNext, crystals, gold, skinPrice, skinForGold) = heroes[id];
		HeroStats hero = new HeroStats { sName = name, displayName = name, levelCurrent = level, hpMax = hp, xpCurrent = xp, xpNextLevel = xpNext, crystals = crystals, gold = gold };
		// Playable only when the hero costs neither crystals nor gold: Knight, Archer and Mage are
		// playable, while Golem, Pill Bug and Ranger are not.
		hero.playable = crystals == 0 && gold == 0;
		hero.heroIconsMaterial = new Material();
		// Four skills whose levels start at the hero's level and rise by one; Knight, at level 2,
		// gets 2, 3, 4 and 5.
		hero.skills = Make.Array(4, i => new SkillTemplate { sName = name + " skill " + (i + 1), sDescription = name + "'s skill number " + (i + 1) + ".", sLevel = level + i });
		if (skinPrice > 0)
		{
			hero.skinList = Make.Object(name + "Skins", prefabs);
			// Loop indices 0 and 1 become saved indices 0 and 3. Archer, for example, gets
			// ArcherSkin0, free at price 0, and ArcherSkin3 at price 20, with isGold false because
			// its skinForGold is false.
			hero.skinAttList = Make.Array(2, i =>
			{
				SkinTemplate skin = Make.Add<SkinTemplate>(name + "Skin" + (3 * i), hero.skinList);
				skin.heroName = name;
				skin.skinID = name + "_skin" + (3 * i);
				skin.intIndex = 3 * i;
				skin.isFree = i == 0;
				skin.price = i * skinPrice;
				skin.isGold = skinForGold;
				return skin;
			});
		}
		return hero;
	}

	static MapsAttributesController Map(int index, int id, string name, MapInfoLoader.PrimaryObjective objective)
	{
		return new MapsAttributesController
		{
			listIndex = index, id = id, stageName = name, unityMap = "Map" + (id < 0 ? 2 : 1 + id % 2),
			hint = "Destroy the enemy source to win.", victoryBonus = 10 * (id + 2), matchTime = 360, primaryObjective = objective,
			secondaryObjectiveOne = MapInfoLoader.SecondaryObjective.INVENCIBILITY, secondaryObjectiveTwo = MapInfoLoader.SecondaryObjective.DOMINANCE,
			enemyHeroNameObjective = "02Paladin", killsHeroQuantityObjective = 4, killsSpreeQuantityObjective = 10, dominanceObjective = 4,
			secondaryDescription1 = "Lose no hero", secondaryDescription2 = "Hold four towers",
			secondaryBigDescription1 = "Win without losing a hero.", secondaryBigDescription2 = "Hold four towers at once.",
			enemyHeroes = new List<HeroConfig> { new HeroConfig("02Paladin", 1 + id % 3, 1, new HeroConfig.HERO_ATTRIBUTES(0f, 0f, 0f, 0f, 0f, 0f), null) },
			minionMeleeId = "MinionBlue", enemyMinionMeleeId = "MinionRed", minionRangedId = string.Empty, enemyMinionRangedId = string.Empty,
			sourceLevel = 5, towerLevel = 4, minionLevel = 3, enemySourceLevel = 5, enemyTowerLevel = 4, enemyMinionLevel = 3,
			enemyLevelUpTimeSource = 120, enemyLevelUpTimeTower = 90, enemyLevelUpTimeMinion = 60, enemyLevelUpTimeHeroes = 60
		};
	}

	static Skill Item(UIScrollList list, int id, string name, bool passive)
	{
		ItemCard card = Card<ItemCard>("Item" + id, list.gameObject);
		card.skill = card.gameObject.AddComponent<Skill>();
		card.skill.sName = name;
		card.skill.ItemAutoID = id;
		card.skill.isPassive = passive;
		card.skill.itemMaxLevel = passive ? 5 : 99;
		// The picture moves 64 to the right per id, so Power Ring, id 1, starts at x 64.
		card.skill.picture = new Rect(64f * id, 0f, 64f, 64f);
		card.buttonState = State(card.gameObject);
		Make.Label("Name", card.gameObject, name);
		list.AddItem(card.GetComponent<UIListItemContainer>());
		return card.skill;
	}

	static ItemPackReceiver.Pack Pack(Skill[] items, int quantity)
	{
		// Every item in a pack gets the same quantity; an empty items array gives an empty
		// quantities array.
		return new ItemPackReceiver.Pack { items = items, quantities = Make.Array(items.Length, i => quantity) };
	}

	static GameObject Unlock(string name, GameObject prefabs, string product, string method)
	{
		UnlockHeroesTemplate card = Card<UnlockHeroesTemplate>(name, prefabs);
		card.productId = product;
		card.purchaseMethod = method;
		card.priceText = Make.Label("Price", card.gameObject);
		return card.gameObject;
	}

	/// <summary>
	/// A list card: the item, its script and the button that calls the script's OnTap.
	/// </summary>
	static T Card<T>(string name, GameObject parent) where T : MonoBehaviour
	{
		// The button's OnTap goes to the card script once that script is attached below; the
		// UIListItemContainer is what the scroll lists add.
		UIButton button = Make.Button(name, parent, null, "OnTap");
		button.gameObject.AddComponent<UIListItemContainer>();
		T card = button.gameObject.AddComponent<T>();
		button.scriptWithMethodToInvoke = card;
		return card;
	}

	static GUIButtonState State(GameObject card)
	{
		GUIButtonState state = Make.Add<GUIButtonState>("SelectButton", card);
		// The selected mark starts hidden.
		state.selectedMark = Make.Sprite("Mark", state.gameObject).gameObject;
		state.selectedMark.SetActive(false);
		return state;
	}

	// A slot button that sends method(value) to SetUpMatchManager.
	static UIButton Parameter(UIButton button, string method, int value)
	{
		EZButtonParameters parameters = button.gameObject.AddComponent<EZButtonParameters>();
		parameters.gameObjectName = "SetUpMatchManager";
		parameters.methodToInvoke = method;
		parameters.parameterType = EZButtonParameters.ParameterType._int;
		parameters.paramInt = value;
		button.scriptWithMethodToInvoke = parameters;
		button.methodToInvoke = "SendParameters";
		return button;
	}

	// A pop-up on go, hidden at its hidden z.
	static PopUpFrame Frame(GameObject go)
	{
		PopUpFrame frame = go.AddComponent<PopUpFrame>();
		frame.title = Make.Label("Title", go);
		frame.text = Make.Label("Text", go);
		frame.buttons = Make.Object("Buttons", go).transform;
		// hiddenZ is read from the PopUpFrame just added, so it is that field's starting value.
		Z(frame, frame.hiddenZ);
		return frame;
	}

	static T Z<T>(T c, float z) where T : Component
	{
		// Keeps the local x and y and replaces only the local z.
		c.transform.localPosition = new Vector3(c.transform.localPosition.x, c.transform.localPosition.y, z);
		return c;
	}
}
