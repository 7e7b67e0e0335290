/*
 * Walks the menu's match setup panel by panel, from maps through heroes, skins and items to the
 * match itself, and checks the texts, saved prefs and panel names each step leaves. ToMenu seeds
 * the profile with gold, crystals and tutorial flags and then launches to the menu. The path
 * constants build the scene paths that taps and lookups use. Setup, Panel, Text, Pref and List
 * read fresh values from the scene or profile on each call, so they stay correct after a test
 * relaunches.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SetupTests : GameTest
{
	/// <summary>
	/// S is the setup manager's path prefix, and the other three paths are built from it.
	/// </summary>
	const string S = "Menu/SetUpMatchManager/";
	const string Slots = S + "SlotsPanelManager/HeroSlotsPanel/";
	const string Skins = S + "SetUpPanels/HeroSkinPanel/";
	const string Items = S + "SlotsPanelManager/ItemSlotsPanel/";

	static SetUpMatch Setup { get { return Get<SetUpMatch>("SetUpMatchManager"); } }
	static string Panel { get { return Setup.panelManager.CurrentPanel.name; } }
	static string Text(string path) { return Get<SpriteText>(path).Text; }
	static int Pref(string key) { return Profile.instance.RestoreInt(key); }
	static UIScrollList List(string path) { return Get<UIScrollList>(path); }

	/// <summary>
	/// Indexes 0 and 1 of the hero list hold the two unlock cards, so the heroes themselves start
	/// at index 2.
	/// </summary>
	static HeroSelectionTemplate Hero(int index)
	{
		return List("HeroScrollList").GetItem(index).gameObject.GetComponent<HeroSelectionTemplate>();
	}

	// A later launch that reaches the menu (the back key answers); every menu tutorial is done but the one named.
	void ToMenu(int gold = 1000, int crystals = 100, string tutorial = null)
	{
		// Only the named tutorial is saved as 0. When tutorial is null it matches no key, so every
		// menu tutorial counts as done.
		foreach (string key in new[] { SaveKey.CONFIG_CHOSEN_LANGUAGE, SaveKey.CONFIG_LANGUAGE_ENGLISH, SaveKey.GAMEFLOW_FIRST_GAMEPLAY,
			SaveKey.TUTORIAL_MENU_MAP, SaveKey.TUTORIAL_MENU_CHARACTER, SaveKey.TUTORIAL_MENU_SKILLS, SaveKey.TUTORIAL_MENU_ITEMS })
			Profile.instance.Save(key, key == tutorial ? 0 : 1, true);
		Profile.instance.Save("_gold", gold, true);
		Profile.instance.Save("_crystals", crystals, true);
		Launch();
		// Waiting 3.4 seconds covers the splash and the menu's start before any test taps.
		Run("wait 3.4");
	}

	[Fact]
	public void MenuStartListsTheHeroesAndLocksQuickMatch()
	{
		ToMenu();
		UIScrollList heroes = List("HeroScrollList");
		// The list holds the two unlock cards first, then the six heroes at indexes 2 to 7 in this
		// order.
		Assert.Equal("lh_unlock_heroes", heroes.GetItem(0).gameObject.GetComponent<UnlockHeroesTemplate>().productId);
		Assert.Equal("lh_unlock_pillbug", heroes.GetItem(1).gameObject.GetComponent<UnlockHeroesTemplate>().productId);
		Assert.Equal(new[] { "Knight", "Archer", "Mage", "Golem", "Pill Bug", "Ranger" }, Enumerable.Range(2, 6).Select(i => Hero(i).nameText.Text));
		// Hero(5) is the Golem, priced at 250. Hero(7) is the Ranger and carries the feature mark
		// at first.
		Assert.Equal("250", Hero(5).priceText.Text);
		Assert.True(Hero(7).featuredMark.activeSelf);
		Assert.Equal("Level 2", Text(S + "Level"));
		Assert.Equal("1000", Text(S + "Gold"));
		Assert.Equal("100", Text(S + "Crystals"));
		// At level 2 quick match is disabled and labelled with level 3, and tapping it leaves the
		// main menu showing.
		Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Get<UIButton>("Menu/MainMenu/BtnQuickMatch").controlState);
		Assert.Equal("Lv. 3", Text("Menu/MainMenu/BtnQuickMatch/LockText"));
		Run("tap Menu/MainMenu/BtnQuickMatch");
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		NoErrors();

		// The next visit features the locked hero before; a hero on trial of a higher level leads.
		Profile.instance.Save("Ranger_trial", 3, true);
		Launch();
		Run("wait 3.4");
		Assert.True(Hero(6).featuredMark.activeSelf);
		Assert.Equal("Level 3", Text(S + "Level"));
		Assert.Equal(UIButton.CONTROL_STATE.NORMAL, Get<UIButton>("Menu/MainMenu/BtnQuickMatch").controlState);
	}

	[Fact]
	public void CampaignShowsTheMapsWithTheMapTutorial()
	{
		ToMenu(tutorial: SaveKey.TUTORIAL_MENU_MAP);
		// The character tutorial is reset as well, so the first heroes tutorial text follows once
		// a map is picked.
		Profile.instance.Save(SaveKey.TUTORIAL_MENU_CHARACTER, 0, true);
		InterfaceTutorial tutorial = Get<InterfaceTutorial>("InterfaceTutorial");
		// An extra InterfaceTutorial is added beside the scene's own. The steps below must still
		// run on the one named InterfaceTutorial.
		new GameObject("SecondTutorial").AddComponent<InterfaceTutorial>();
		Run("wait 0.1", "tap Menu/MainMenu/BtnCampaign", "wait 0.1");
		Assert.Equal("SetUpMatchManager", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Assert.Equal("MapsPanel", Panel);
		Assert.Equal(Strings.TUTO_INTERFACE_MAP1, tutorial.tutorialPopUp.text.Text);
		// The highlight is parented to the first map's image and scaled 3 by 4. After the second
		// Next it moves to SecondaryObjectives.
		Assert.Same(Get<MapSelectionTemplate>("MapScroller/Map1").image.transform, tutorial.interfaceHighLights.parent);
		Assert.Equal(new Vector3(3f, 4f, 0f), tutorial.interfaceHighLights.localScale);
		Run("tap InterfaceTutorial/TutorialPopUp/Buttons/BtnNext", "wait 0.1");
		Assert.Equal(Strings.TUTO_INTERFACE_MAP2, tutorial.tutorialPopUp.text.Text);
		Assert.Equal("SecondaryObjectives", tutorial.interfaceHighLights.parent.name);
		Run("tap InterfaceTutorial/TutorialPopUp/Buttons/BtnNext", "wait 0.1");
		// After the last Next the tutorial is no longer showing, and its pop-up stands at depth
		// -2000.
		Assert.False(tutorial.showingTutorial);
		Assert.Equal(-2000f, tutorial.tutorialPopUp.transform.position.z);

		// Tapping map 1, Dry Canyon, moves on to the heroes panel, marks that map card as selected
		// and shows the first heroes tutorial text.
		Run("tap MapScroller 1");
		Assert.Equal("HeroesPanel", Panel);
		Assert.Equal("Dry Canyon", Setup.selectedMap.stageName);
		Assert.True(Setup.selectedMap.card.selectButton.selectedMark.activeSelf);
		Assert.Equal(Strings.TUTO_INTERFACE_HEROES1, tutorial.tutorialPopUp.text.Text);
		NoErrors();
	}

	[Fact]
	public void HeroesFillTheSlotsAndReplaceTheFocusedOne()
	{
		// Ranger_trial is 3 here, and the Ranger shows Lv. 3 once it fills slot 1 further down.
		Profile.instance.Save("Ranger_trial", 3, true);
		ToMenu(tutorial: SaveKey.TUTORIAL_MENU_SKILLS);
		// Tapping Hero(5), the Golem, shows the second heroes tutorial text but fills no slot, so
		// slot 1's level text stays empty.
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 0", "tap HeroScrollList 5");
		Assert.Equal(Strings.TUTO_INTERFACE_HEROES2, Get<InterfaceTutorial>("InterfaceTutorial").tutorialPopUp.text.Text);
		Assert.Equal("", Text(Slots + "HeroSlots/_PlayerSlot1/BackgroundLevel/HeroLevel"));
		// Archer, Knight and Mage (indexes 3, 2, 4) fill slots 1 to 3. The HUD then shows the last
		// pick, the Mage, at full health with no XP.
		Run("tap HeroScrollList 3", "tap HeroScrollList 2", "tap HeroScrollList 4");
		Assert.Equal("MAGE", Text(Slots + "HeroHUDName"));
		Assert.Equal("450/450", Text(Slots + "HeroHUDHP"));
		Assert.Equal("0/80", Text(Slots + "HeroHUDXP"));
		// The four skill bars read 1/8, 2/8, 3/8 and 4/6, each taken from the Mage's skills.
		Assert.Equal(new[] { 1 / 8f, 2 / 8f, 3 / 8f, 4 / 6f }, Enumerable.Range(1, 4).Select(i => Get<UIProgressBar>(Slots + "Skill0" + i + "Slot/SkillLevelBar").Value));
		Run("tap " + Slots + "Skill02Slot");
		Assert.Equal("Mage's skill number 2.", Text(Slots + "SkillPopUp1/Text"));
		// The skill pop-up comes forward to depth -190 and shows the Mage's second skill text.
		Assert.Equal(-190f, Find(Slots + "SkillPopUp1").transform.position.z);

		// All full: a chosen hero stays where it is; another replaces the focused slot's hero, which is free again.
		Run("tap " + Slots + "HeroSlots/_PlayerSlot1", "tap HeroScrollList 4");
		// Tapping the Mage again with slot 1 focused moves nothing: slots keep Archer Lv. 1,
		// Knight Lv. 2 and Mage Lv. 1, and the Archer stays marked.
		Assert.Equal(new[] { "Lv. 1", "Lv. 2", "Lv. 1" }, Enumerable.Range(1, 3).Select(i => Text(Slots + "HeroSlots/_PlayerSlot" + i + "/BackgroundLevel/HeroLevel")));
		Assert.True(Hero(3).buttonState.selectedMark.activeSelf);
		// The Ranger replaces the Archer in the focused slot 1 and takes the selected mark.
		// Tapping the Archer again puts it back into slot 1.
		Run("tap HeroScrollList 7");
		Assert.Equal("Lv. 3", Text(Slots + "HeroSlots/_PlayerSlot1/BackgroundLevel/HeroLevel"));
		Assert.False(Hero(3).buttonState.selectedMark.activeSelf);
		Assert.True(Hero(7).buttonState.selectedMark.activeSelf);
		Run("tap HeroScrollList 3");
		Assert.Equal("Lv. 1", Text(Slots + "HeroSlots/_PlayerSlot1/BackgroundLevel/HeroLevel"));
		NoErrors();
	}

	[Fact]
	public void SkinsAreListedBoughtAndRefusedForEachHeroSlot()
	{
		Profile.instance.Save("Ranger_trial", 3, true);
		// 100 gold and 10 crystals are too little for the skins tried below, until gold is raised
		// to 1000.
		ToMenu(gold: 100, crystals: 10);
		UIScrollList skins = List(Skins + "SkinScrollList");
		// Next fills the empty slots from the default heroes: the trial hero leads.
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 0", "tap " + S + "BtnNext");
		Assert.Equal("RANGER", Text(Slots + "HeroHUDName"));
		// Slot 1's skin list starts with the Ranger's default skin, which is already marked as
		// selected.
		Assert.Equal("RangerSkin0(Clone)", skins.GetItem(0).gameObject.name);
		Assert.Equal(Strings.MENU_SELECTED, Text(Skins + "CenterText"));
		// Skin 1 costs 40 crystals, and buying a skin for a hero on trial is refused.
		Run("scroll " + Skins + "SkinScrollList 1");
		Assert.Equal("40", Text(Skins + "BtnSkinBuy/Price"));
		Assert.Equal(-1f, Find(Skins + "BtnSkinBuy/Crystal").transform.localPosition.z);
		Run("tap " + Skins + "BtnSkinBuy");
		Assert.True(Logged("PopUp: " + Strings.TRIAL_HERO_NOT_OWNED));

		// Next moves to slot 2, the Archer. Its card at list index 1 is kept so the test can later
		// check that it is reused. With 10 crystals the Archer's skin is refused.
		Run("tap " + S + "BtnNext");
		GameObject archerSkin = skins.GetItem(1).gameObject;
		Run("scroll " + Skins + "SkinScrollList 1", "tap " + Skins + "BtnSkinBuy");
		Assert.True(Logged("PopUp: " + Strings.NOT_ENOUGH_CRYSTALS));

		Run("tap " + S + "BtnNext", "scroll " + Skins + "SkinScrollList 1", "tap " + Skins + "BtnSkinBuy");
		Assert.True(Logged("PopUp: " + Strings.NOT_ENOUGH_GOLD));
		// With 1000 gold, the Mage's skin 3 costs 300. It is saved as owned and as the Mage's
		// skin, and it shows as selected. Scrolling back to skin 0 shows the select prompt
		// instead.
		Profile.instance.Save("_gold", 1000, true);
		Run("tap " + Skins + "BtnSkinBuy");
		Assert.Equal(700, Pref("_gold"));
		Assert.Equal(1, Pref("Mage_skin3"));
		Assert.Equal(3, Pref("Mage" + SaveKey.SKIN_ID));
		Assert.Equal(Strings.MENU_SELECTED, Text(Skins + "CenterText"));
		Run("scroll " + Skins + "SkinScrollList 0");
		Assert.Equal(Strings.MULTIPLAYER_SELECT_SKIN, Text(Skins + "CenterText"));

		// Back to the archer's list (the same cards), then the mage's, scrolled to the bought skin.
		Run("tap " + S + "BtnBack");
		// The same object means the Archer's skin cards are kept rather than rebuilt when going
		// back.
		Assert.Same(archerSkin, skins.GetItem(1).gameObject);
		Run("tap " + S + "BtnNext");
		// Back on the Mage, the list snaps to index 1, the bought skin, and crystals stay at 10
		// because that skin was paid in gold.
		Assert.Equal(1, skins.SnappedItem.Index);
		Assert.Equal(10, Pref("_crystals"));
		NoErrors();
	}

	[Fact]
	public void ItemsFillTheSlotsAndKeepTheirCounts()
	{
		// Five bombs and two health potions are owned before the launch, so those items carry
		// counts in the slots.
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + "Bomb", 5, true);
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + "Health Potion", 2, true);
		ToMenu(tutorial: SaveKey.TUTORIAL_MENU_ITEMS);
		// Tapping the first item slot opens the items panel and shows the first items tutorial.
		Run("tap Menu/MainMenu/BtnCampaign", "tap " + Items + "Item01Slot");
		Assert.Equal("ItemsPanel", Panel);
		Assert.True(Logged("PopUp: " + Strings.TUTO_INTERFACE_ITEM1));
		Run("tap InterfaceTutorial/TutorialPopUp/Buttons/BtnNext", "wait 0.1");

		// Item 0, the Power Ring, is bought into slot 1 at Lv. 1 and quantity 1. Item 3, with 5
		// owned, goes into slot 2 with its count badge at local depth 5. The selection then moves
		// on to slot 3.
		Run("tap ItemScrollList 0");
		Assert.Equal("Lv. 1", Text(Items + "Item01Slot/BackgroundLevel/ItemLevel"));
		Assert.Equal(1, Pref(SaveKey.ITEM_QUANTITY_PREFIX + "Power Ring"));
		Run("tap ItemScrollList 3");
		Assert.Equal("5", Text(Items + "Item02Slot/Quantity/QuantityText"));
		Assert.Equal(5f, Find(Items + "Item02Slot/Quantity").transform.localPosition.z);
		Assert.Equal("Item03Slot", Find("SelectedItemSprite").transform.parent.name);
		// A new item's card stays to be bought: another tap adds one.
		Run("tap ItemScrollList 0");
		Assert.Equal("Lv. 2", Text(Items + "Item01Slot/BackgroundLevel/ItemLevel"));
		Assert.Equal(2, Pref(SaveKey.ITEM_QUANTITY_PREFIX + "Power Ring"));
		Assert.Equal("Item01Slot", Find("SelectedItemSprite").transform.parent.name);
		// Tapping slot 4 moves the selection marker there directly.
		Run("tap " + Items + "Item04Slot");
		Assert.Equal("Item04Slot", Find("SelectedItemSprite").transform.parent.name);

		// Next fills the rest with the most-owned items first.
		Run("tap " + S + "BtnNext");
		// The five taken-item prefs keep the picks in slot order, with -1 for the slot left empty.
		Assert.Equal(new[] { 1, 4, 3, 2, -1 }, Enumerable.Range(0, 5).Select(i => Pref(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i)));
		NoErrors();
	}

	[Fact]
	public void StartingTheMatchSavesThePicksAndLoadsTheMatch()
	{
		ToMenu();
		// Map 2 is Frozen Lake. Five Next taps pass every panel with the default picks and start
		// the match.
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 2");
		for (int i = 0; i < 5; i++)
			Run("tap " + S + "BtnNext");
		Assert.Equal(new[] { 0, 1, 2 }, new[] { SaveKey.PLAYER_HERO_1, SaveKey.PLAYER_HERO_2, SaveKey.PLAYER_HERO_3 }.Select(Pref));
		Assert.Equal("Frozen Lake", Profile.instance.RestoString(SaveKey.MAP_SELECTED));
		Assert.Equal(MapInfoLoader.PrimaryObjective.SURVIVAL, MapInfoLoader.primaryObjective);
		// The analytics and Play Games events are checked only through the text they write to the
		// log.
		Assert.True(Logged("Analytics: Start Match {Character Chosen=Knight}"));
		Assert.True(Logged("Skin Chosen=Mage 0}"));
		Assert.True(Logged("PlayGameServices.incrementEvent event_hero_use_Archer 1"));
		Assert.True(Logged("PlayGameServices.incrementEvent event_level_play_2 1"));
		Assert.Equal(MapInfoLoader.hint, LoadingManager.instance.hintText.Text);
		NoErrors();
		// Item ids are read before the scene changes, skipping -1 slots. They must equal the item
		// manager's list, in order, once the match has loaded.
		int[] taken = Enumerable.Range(0, 5).Select(i => Pref(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i)).Where(id => id != -1).ToArray();
		// Waiting 1.5 seconds lets loading finish into the initial scene.
		Run("wait 1.5");
		Assert.Equal(Constants.LEVEL_INITIAL_SCENE, Host.CurrentScene);
		Assert.NotEmpty(taken);
		Assert.Equal(taken, ItemManager.instance.lstItens.Select(item => item.GetComponent<Skill>().ItemAutoID));
	}

	[Fact]
	public void TheMatchPlaysTheChosenTeam()
	{
		Profile.instance.Save("Ranger_trial", 3, true);
		ToMenu();
		// On map 1 the team is Mage, Knight and Ranger (indexes 4, 2, 7). The pause menu must list
		// them in slot order at full health, and no Archer may be spawned.
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 1", "tap HeroScrollList 4", "tap HeroScrollList 2", "tap HeroScrollList 7");
		for (int i = 0; i < 5; i++)
			Run("tap " + S + "BtnNext");
		Run("wait 1.5", "tap HUDPanel/PauseButton", "tap PauseMenu/BtnCharacters");
		Assert.Equal(new[] { "Mage 450/450", "Knight 620/620", "Ranger 560/560" }, Enumerable.Range(0, 3).Select(i => Text("PauseCharacter/Hero" + i)));
		Assert.All(InputController.instance.myHeroes, hero => Assert.Equal(1f, hero.healthManager.healthBar.Value));
		Assert.Null(GameObject.Find("Heroes/Archer"));
		NoErrors();
	}

	[Fact]
	public void BackGoesThroughThePanelsToTheMainMenu()
	{
		ToMenu();
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 0");
		// Four Next taps reach the items panel. Back and Escape then step back one hero's skins at
		// a time (Mage, Archer, Knight) before leaving through the heroes, maps and main menu
		// panels.
		for (int i = 0; i < 4; i++)
			Run("tap " + S + "BtnNext");
		Assert.Equal("ItemsPanel", Panel);
		Run("tap " + S + "BtnBack");
		Assert.Equal("MAGE", Text(Slots + "HeroHUDName"));
		foreach (string hero in new[] { "ARCHER", "KNIGHT" })
		{
			Run("key Escape");
			Assert.Equal(hero, Text(Slots + "HeroHUDName"));
		}
		Assert.Equal("HeroSkinPanel", Panel);
		foreach (string panel in new[] { "HeroesPanel", "MapsPanel" })
		{
			Run("key Escape");
			Assert.Equal(panel, Panel);
		}
		Run("key Escape");
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		NoErrors();
	}

	[Fact]
	public void QuickMatchSkipsTheMapsAndTheTutorialButtonLoadsTheTutorial()
	{
		// A menu without an Analytics object.
		Host.RegisterScene(Constants.LEVEL_MENU, () => { MenuScene.Build(); Decor.Menu(); GameObject.Find("Analytics").SetActive(false); });
		Profile.instance.Save("Ranger_trial", 3, true);
		ToMenu();
		Run("tap Menu/MainMenu/BtnQuickMatch");
		Assert.Equal("HeroesPanel", Panel);
		// Quick match opens straight on the heroes panel and asks for a quick_match video.
		Assert.True(Logged("HZVideoAd.show(quick_match)"));
		for (int i = 0; i < 5; i++)
			Run("tap " + S + "BtnNext");
		// After the five Next taps, the saved map is Quick Match.
		Assert.Equal("Quick Match", Profile.instance.RestoString(SaveKey.MAP_SELECTED));
		Assert.True(MapInfoLoader.isQuickMatch);

		ToMenu();
		// While a KeepOnScene object exists, the tutorial button loads nothing. Once that object
		// is destroyed, the next tap loads the tutorial with an empty hint.
		GameObject keep = new GameObject("Keep");
		keep.AddComponent<KeepOnScene>();
		Run("tap Menu/MainMenu/BtnTutorial", "wait 0.1");
		Assert.False(Logged("Loading:"));
		Object.Destroy(keep);
		Run("wait 0.1", "tap Menu/MainMenu/BtnTutorial");
		Assert.Equal("tutorial", MapInfoLoader.stageName);
		Assert.Equal("", LoadingManager.instance.hintText.Text);
		NoErrors();
		Run("wait 1.5");
		Assert.Equal(Constants.LEVEL_INITIAL_SCENE, Host.CurrentScene);
	}

	[Fact]
	public void ComingBackFromACampaignOpensTheSetupElseTheMenuShowsAds()
	{
		// A campaign match sets the flag and loads the menu (not in this program).
		ToMenu();
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 1, true);
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, true, true);
		// Clearing the log limits the video check to this one menu load.
		Host.Log.Clear();
		Run("wait 2");
		Assert.Equal("SetUpMatchManager", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Assert.Equal("MapsPanel", Panel);
		// The flag is reset to 0 once the menu opens on the maps panel, and no main_menu video is
		// requested.
		Assert.Equal(0, Pref(SaveKey.GAMEFLOW_FROM_CAMPAIGN));
		Assert.False(Logged("HZVideoAd.show(main_menu)"));

		// A plain relaunch without the flag opens the main menu and asks for the video.
		ToMenu();
		Assert.Equal("MainMenu", Get<UIPanelManager>("Menu").CurrentPanel.name);
		Assert.True(Logged("HZVideoAd.show(main_menu)"));
	}

	[Fact]
	public void UnlockingHeroesNeedsAPaidPurchaseAndGrantsCrystalsOnce()
	{
		ToMenu(crystals: 0);
		// Without a successful store answer, the unlock-all card only logs the waiting pop-up,
		// whose frame stands at -2000, and the Golem stays buyable.
		Run("tap HeroScrollList 0");
		Assert.True(Logged("PopUp: " + Strings.IAP_WAITING));
		Assert.Equal(-2000f, Find("PopUpManager/WaitingPopUp").transform.position.z);
		Assert.Equal(GUIButtonState.State.Buyable, Hero(5).buttonState.state);
		Assert.Equal(0, Pref(SaveKey.UNLOCKED_IAP_ALL_HEROES));

		// From 0 crystals, the pill bug unlock grants 100 and the all-heroes unlock grants 300
		// more, making 400.
		IAP.TestPurchaseSucceeds = true;
		Run("tap HeroScrollList 1");
		Assert.Equal(1, Pref("Pill Bug" + SaveKey.HERO_UNLOCKED));
		Assert.Equal(100, Pref("_crystals"));
		Run("tap HeroScrollList 0");
		Assert.Equal(1, Pref("Golem" + SaveKey.HERO_UNLOCKED));
		Assert.Equal(1, Pref("Ranger" + SaveKey.HERO_UNLOCKED));
		Assert.Equal(400, Pref("_crystals"));
		// Restoring both unlocks grants no further crystals. The hero list ends with 7 entries,
		// and Hero(3) is selected and playable.
		IAP.androidPurchasedItems.Add(new GooglePurchase { productId = "lh_unlock_heroes" });
		IAP.androidPurchasedItems.Add(new GooglePurchase { productId = "lh_unlock_pillbug" });
		Run("wait 0.1", "send OptionsAnchor RestorePurchases");
		Assert.Equal(400, Pref("_crystals"));
		Assert.Equal(7, List("HeroScrollList").Count);
		Assert.Equal(GUIButtonState.State.Selected, Hero(3).buttonState.state);
		Assert.True(Hero(3).GetStats().playable);
		NoErrors();
	}

	[Fact]
	public void TheHeroesPanelSlidesDownAndUp()
	{
		ToMenu();
		Transform slots = Find(Slots + "HeroSlots").transform;
		// After the tap and 1.1 seconds the slots rest at y -300 with the down arrow shown. Just
		// after the next tap they are still above -310, so the slide is animated. One second later
		// they rest at -317.
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 0", "tap " + Slots + "HeroSlots/HeroButtonPanel", "wait 1.1");
		Assert.True(Find(Slots + "HeroSlots/HeroButtonPanel/Down").renderer.enabled);
		Assert.Equal(-300f, slots.position.y);
		Run("tap " + Slots + "HeroSlots/HeroButtonPanel");
		Assert.True(slots.position.y > -310f);
		Run("wait 1");
		Assert.Equal(-317f, slots.position.y);
		Assert.True(Find(Slots + "HeroSlots/HeroButtonPanel/Up").renderer.enabled);
		Assert.False(Find(Slots + "HeroSlots/HeroButtonPanel/Down").renderer.enabled);
	}

	[Fact]
	public void FinishedTrialsAreAnnouncedOnce()
	{
		ToMenu();
		TrialManager trials = Get<TrialManager>("TrialManager");
		// One finished trial, the Ranger, is primed by hand. Its message must appear on the heroes
		// panel once and not again after Back and Next.
		trials.heroesFinishedTrial = 1;
		trials.tempHeroes.Add("Ranger");
		string message = "PopUp: " + Strings.TRIAL_TRIAL_OVER_01 + "Ranger\n" + Strings.TRIAL_TRIAL_OVER_02;
		Run("tap Menu/MainMenu/BtnCampaign", "tap MapScroller 0");
		Assert.True(Logged(message));
		Run("tap " + S + "BtnBack", "tap " + S + "BtnNext");
		Assert.Equal("HeroesPanel", Panel);
		Assert.Single(Host.Log, l => l == message);
	}

	[Fact]
	public void TheItemsPanelWarnsOfReceivedCrystals()
	{
		ToMenu();
		Run("tap Menu/MainMenu/BtnCampaign", "tap " + Items + "Item01Slot");
		Assert.False(Logged(Strings.DEPRECIATE_WARNING));
		// Crystals received after the first visit trigger a warning with the amount on the next
		// visit only.
		Setup.receivedCrystals = 5;
		Run("tap " + S + "BtnBack", "tap " + Items + "Item01Slot");
		Assert.True(Logged("PopUp: " + Strings.DEPRECIATE_WARNING + "5"));
		Host.Log.Clear();
		Run("tap " + S + "BtnBack", "tap " + Items + "Item01Slot");
		Assert.False(Logged(Strings.DEPRECIATE_WARNING));
	}
}
