/*
 * Builds the match scene in code, one top-level object at a time, and wires each component's
 * fields to the children made for it. Build runs its steps in the order the wiring needs. The
 * pause Options comes first, because the HUD's pause button, the character page, the store's click
 * sound and the end screen's Next button all point at it. The items, passive and prices arrays are
 * read in step by index. The heroes come from MenuScene.heroes, so the match holds as many heroes
 * as the menu lists.
 */
using UnityEngine;

/// <summary>
/// The match scene (LEVEL_INITIAL_SCENE): the pause panel and its character page, the HUD, the
/// item store, the player's heroes, the minion pool with its lanes and spawn points, the end
/// screen and the audio.
/// </summary>
public static class MatchScene
{
	// Minions a side in the pool: two more than a wave of ten takes.
	public const int POOL = 12;
	// The items the match can hold, which the menu's item cards show too; an item's id (as match
	// setup saves it) is its place here plus one.
	public static readonly string[] items = { "Power Ring", "Iron Shield", "Health Potion", "Bomb" };
	/// <summary>
	/// Parallel to items by index. A passive item gets a maximum level of 5 and any other item 99,
	/// both here and on the menu's item cards.
	/// </summary>
	public static readonly bool[] passive = { true, true, false, false };
	/// <summary>
	/// Parallel to items by index and read only by Store; for example, Power Ring costs 300 and
	/// Bomb 150.
	/// </summary>
	static readonly int[] prices = { 300, 250, 100, 150 };

	public static void Build()
	{
		Make.Add<AudioListener>("AudioListener", null);
		Make.Audio("ingame_music", "environment");

		Make.Add<AIStats>("AIStats", null);
		Root("MinimapCamera");
		SceneInitializer init = Make.Add<SceneInitializer>("SceneInitializer", null);
		// The message label is a child of the initializer, which keeps only its Transform.
		init.message = Make.Label("Message", init.gameObject).transform;

		// Prefabs stay under an inactive root; their copies are made active.
		GameObject prefabs = Root("Prefabs");
		prefabs.SetActive(false);
		// The bar is built under the inactive root; the HealthManager on each hero and minion
		// holds it as healthBarPrefab.
		GameObject bar = HealthBarPrefab(prefabs);

		Options pause = PauseMenu();
		// The character page points back at the pause panel and shows three hero labels, Hero0 to
		// Hero2. Its Back button calls HideCharacterStats on the page itself.
		PauseCharacterStats characters = Make.Add<PauseCharacterStats>("PauseCharacter", null);
		characters.pauseOptions = pause;
		characters.heroStats = Make.Array(3, i => Make.Label("Hero" + i, characters.gameObject));
		Make.Button("BtnBack", characters.gameObject, characters, "HideCharacterStats");

		GameObject hud = Root("HUDPanel");
		Make.Button("PauseButton", hud, pause, "Pause");
		// One cancel sprite on the HUD, shared as cancelButton by every hero's SkillController.
		GameObject cancel = Make.Sprite("SkillCancel", hud).gameObject;
		IconAnimation icon = Make.Add<IconAnimation>("ObjectiveIcon", hud);
		icon.blackIcon = Make.Sprite("Black", icon.gameObject).transform;
		icon.whiteIcon = Make.Sprite("White", icon.gameObject).transform;
		icon.emptyIcon = Make.Sprite("Empty", icon.gameObject).transform;
		icon.filledIcon = Make.Sprite("Filled", icon.gameObject).transform;
		icon.increasingIcon = Make.Sprite("Increasing", icon.gameObject).transform;

		ItemManager itemManager = Make.Add<ItemManager>("ItemManager", null);
		// One Skill object per entry of items, each a child of the ItemManager. Item and Store
		// read passive[i] and prices[i], so both arrays need an entry for every item.
		itemManager.items = Make.Array(items.Length, i => Item(i, itemManager.gameObject));
		GameObject slots = Make.Object("ItemSlots", hud);
		itemManager.slotIcons = Make.Array(5, i => Make.Simple("Slot" + i, slots));
		// Each text is a child of the slot icon at the same index, so slotIcons must be filled
		// before this line: five slots, five texts.
		itemManager.slotTexts = Make.Array(5, i => Make.Label("Text", itemManager.slotIcons[i].gameObject));
		// The store reuses the pause panel's click clip, so it has to follow PauseMenu.
		Store(pause.audioClick);

		InputController input = Make.Add<InputController>("InputController", null);
		GameObject heroRoot = Root("Heroes");
		// The menu's heroes by AutoID, each off until InputController takes it into the team.
		input.heroes = Make.Array(MenuScene.heroes.Length, i => Hero(i, heroRoot, bar, cancel));

		Spawner(bar);

		GameObject structures = Root("Structures");
		// The red tower stands at x 45 and the blue one at x -45, each on its side's structures
		// layer.
		At(Make.Object("RedTower", structures), 45f, 0f, 20f).layer = LayerMask.NameToLayer("RedStructures");
		At(Make.Object("BlueTower", structures), -45f, 0f, 20f).layer = LayerMask.NameToLayer("BlueStructures");

		EndGameEffect end = Make.Add<EndGameEffect>("EndGame", null);
		end.victoryTransform = Make.Object("Victory", end.gameObject).transform;
		end.victoryBackground = Make.Sprite("Background", end.victoryTransform.gameObject);
		end.victoryText = Make.Sprite("Title", end.victoryTransform.gameObject);
		end.defeatTransform = Make.Object("Defeat", end.gameObject).transform;
		end.defeatBackground = Make.Sprite("Background", end.defeatTransform.gameObject);
		end.defeatText = Make.Sprite("Title", end.defeatTransform.gameObject);
		// Next returns to the main menu through the pause panel's CallMainMenu; the end effect
		// keeps only the button's Transform and its label.
		UIButton next = Make.Button("BtnNext", end.gameObject, pause, "CallMainMenu");
		end.buttonTransform = next.transform;
		end.nextText = Make.Label("Text", next.gameObject);

		// A spinning effect whose label keeps its rotation.
		EffectRotation effect = Make.Add<EffectRotation>("SourceEffect", null);
		effect.timeBased = true;
		effect.rotationVector = new Vector3(0f, 90f, 0f);
		Make.Sprite("Label", effect.gameObject).gameObject.AddComponent<ConstantRotation>();
	}

	static GameObject Root(string name)
	{
		return Make.Object(name, (GameObject)null);
	}

	/// <summary>
	/// Sets the local position, which is the world position for root objects, and returns the same
	/// object so calls can chain.
	/// </summary>
	static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The pause panel: the in-match variant of Options.
	/// </summary>
	static Options PauseMenu()
	{
		// isPause marks this Options as the in-match variant; the menu's OptionsAnchor sets it to
		// false.
		Options o = Make.Add<Options>("PauseMenu", null);
		GameObject p = o.gameObject;
		o.isPause = true;
		o.audioClick = Make.Clip("click");
		o.audioBack = Make.Clip("back");
		o.yourMissionTitle = Make.Label("YourMissionTitle", p);
		o.objective0 = Make.Label("Objective0", p);
		o.subMissionsTitle = Make.Label("SubMissionsTitle", p);
		o.objective1 = Make.Label("Objective1", p);
		o.statsTitle = Make.Label("StatsTitle", p);
		o.minionsKilled = Make.Label("MinionsKilled", p);
		o.towersDestroyed = Make.Label("TowersDestroyed", p);
		o.heroesKilled = Make.Label("HeroesKilled", p);
		o.hintTitle = Make.Label("HintTitle", p);
		o.hint = Make.Label("Hint", p);
		o.btnStatsText = Make.Label("Text", Make.Button("BtnStats", p, o, "ShowGameStats").gameObject);
		o.btnCharacterText = Make.Label("Text", Make.Button("BtnCharacters", p, o, "ShowCharacterStats").gameObject);
		o.switchQualityBtn = Make.Button("BtnSwitchQuality", p, o, "ChangeQuality").gameObject;
		GameObject sound = Make.Button("BtnSoundFX", p, o, "SetSoundFx").gameObject;
		o.spriteSoundFXOn = Make.Sprite("On", sound);
		o.spriteSoundFXOff = Make.Sprite("Off", sound);
		GameObject music = Make.Button("BtnMusic", p, o, "SetMusic").gameObject;
		o.spriteMusicOn = Make.Sprite("On", music);
		o.spriteMusicOff = Make.Sprite("Off", music);
		o.btnBackFrame = Make.Sprite("BackFrame", p).gameObject;
		// Resume is a UIBtnChangePanel that calls Pause, the same method as the HUD's pause
		// button. It and Main Menu sit under the back frame.
		o.backButton = Make.Button<UIBtnChangePanel>("BtnResume", o.btnBackFrame, o, "Pause");
		o.resumeText = Make.Label("Text", o.backButton.gameObject);
		o.mainMenuText = Make.Label("Text", Make.Button("BtnMainMenu", o.btnBackFrame, o, "AskToMainMenu").gameObject);
		return o;
	}

	/// <summary>
	/// A unit's bar: the progress bar that follows it, its renderers and the level label.
	/// </summary>
	static GameObject HealthBarPrefab(GameObject prefabs)
	{
		GameObject bar = Make.Sprite("HealthBar", prefabs).gameObject;
		bar.AddComponent<UIProgressBar>();
		bar.AddComponent<HealthBar>().offset = new Vector3(0f, 3f, 0f);
		Make.Sprite("Fill", bar);
		Make.Button("LevelBG", bar, null, null).Text = "1";
		return bar;
	}

	static GameObject Item(int i, GameObject parent)
	{
		// The object name drops spaces, so Health Potion becomes HealthPotion. ItemAutoID is the
		// place plus one, 1 to 4. The picture rect moves 64 to the right per place: Power Ring at
		// x 0, Bomb at x 192.
		Skill skill = Make.Add<Skill>(items[i].Replace(" ", ""), parent);
		skill.sName = items[i];
		skill.ItemAutoID = i + 1;
		skill.isPassive = passive[i];
		skill.itemMaxLevel = passive[i] ? 5 : 99;
		skill.picture = new Rect(64f * i, 0f, 64f, 64f);
		return skill.gameObject;
	}

	/// <summary>
	/// The in-match store: a button an item, its three colours and its text; the first one glows.
	/// </summary>
	static void Store(AudioClip click)
	{
		InGameStoreManager store = Make.Add<InGameStoreManager>("InGameStore", null);
		store.audioClick = click;
		for (int i = 0; i < items.Length; i++)
		{
			// Buttons stack 50 down per item: y 0, -50, -100, -150. The null script is replaced
			// below by the InGameItemStoreButton, which then receives ButtonPress.
			UIButton b = Make.Button(items[i].Replace(" ", ""), store.gameObject, null, "ButtonPress");
			b.transform.localPosition = new Vector3(0f, -50f * i, 0f);
			ItemTemplateInGame template = b.gameObject.AddComponent<ItemTemplateInGame>();
			InGameItemStoreButton button = b.gameObject.AddComponent<InGameItemStoreButton>();
			b.scriptWithMethodToInvoke = button;
			template.sName = items[i];
			template.price = prices[i];
			template.button = button;
			button.template = template;
			button.buttonBlue = Make.Sprite("Blue", b.gameObject).transform;
			button.buttonOrange = Make.Sprite("Orange", b.gameObject).transform;
			button.buttonGreen = Make.Sprite("Green", b.gameObject).transform;
			button.buttonText = Make.Label("Text", b.gameObject);
			// Only the first item, Power Ring, gets the glow, with an alpha limit of 0.8 and a
			// scale limit of 1.2.
			if (i == 0)
			{
				BtnStoreGlowEffect glow = b.gameObject.AddComponent<BtnStoreGlowEffect>();
				glow.whiteButton = Make.Sprite("White", b.gameObject);
				glow.glowRenderer = Make.Sprite("Glow", b.gameObject);
				glow.glow = glow.glowRenderer.transform;
				glow.alhpaLimit = 0.8f;
				glow.ScaleLimit = 1.2f;
			}
		}
	}

	/// <summary>
	/// Builds a hero or minion at a world position. The tag names the kind, the layer and
	/// minionSide follow side, and hpMax comes from hp. The Rigidbody is kinematic, so physics does
	/// not move the unit.
	/// </summary>
	static AttributesController Unit(string name, GameObject parent, Vector3 position, Constants.MINION_SIDE side, string tag, GameObject bar, float hp)
	{
		GameObject go = Make.Object(name, parent);
		go.transform.position = position;
		go.tag = tag;
		go.layer = LayerMask.NameToLayer(side == Constants.MINION_SIDE.RED ? "RedSide" : "BlueSide");
		go.AddComponent<PlayMakerFSM>();
		go.AddComponent<HealthManager>().healthBarPrefab = bar;
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<ColliderAttack>();
		Make.Source(go);
		AttributesController unit = go.AddComponent<AttributesController>();
		unit.minionSide = (int)side;
		unit.hpMax = hp;
		return unit;
	}

	static AttributesController Hero(int id, GameObject parent, GameObject bar, GameObject cancel)
	{
		string name = MenuScene.heroes[id].name.Replace(" ", "");
		// Heroes line up on x by id, 2 apart: id 0 at -2, 1 at 0, 2 at 2, and the later ids at 4,
		// 6 and 8. All are on the blue side and take the menu's hit points.
		AttributesController hero = Unit(name, parent, new Vector3(2f * id - 2f, 0f, 0f), Constants.MINION_SIDE.BLUE, "Hero", bar, MenuScene.heroes[id].hp);
		hero.gameObject.SetActive(false);
		hero.skillController = hero.gameObject.AddComponent<SkillController>();
		hero.skillController.cancelButton = cancel;
		// The hero's icon on the minimap keeps its rotation.
		Make.Sprite("MapIcon", hero.gameObject).gameObject.AddComponent<ConstantRotation>();
		return hero;
	}

	/// <summary>
	/// SpawnMinion with its two lanes (waypoints a side), four groups of five spawn points, and the
	/// pool of minions parked out of the map, ready to spawn.
	/// </summary>
	static void Spawner(GameObject bar)
	{
		GameObject spawn = Make.Add<SpawnMinion>("SpawnMinion", null).gameObject;
		GameObject lanes = Make.Object("Lanes", spawn);
		GameObject points = Make.Object("SpawnPoints", spawn);
		foreach (string lane in new[] { "A", "B" })
		{
			// Lane A runs along z 20 and lane B along z -20.
			float z = lane == "A" ? 20f : -20f;
			LaneWaypointController waypoints = Make.Add<LaneWaypointController>("Lane" + lane, lanes);
			// Blue waypoints run x -40, 0, 40 and red ones run the reverse, 40, 0, -40.
			waypoints.blueWaypoints = Make.Array(3, i => At(Make.Object("Blue" + i, waypoints.gameObject), 40f * i - 40f, 0f, z));
			waypoints.redWaypoints = Make.Array(3, i => At(Make.Object("Red" + i, waypoints.gameObject), 40f - 40f * i, 0f, z));
			foreach (string side in new[] { "Blue", "Red" })
			{
				GameObject group = Make.Object("Lane" + side + lane, points);
				for (int i = 0; i < 5; i++)
					At(Make.Object("Point" + i, group), side == "Blue" ? -50f : 50f, 0f, z + 2f * i - 4f);
			}
		}

		// The pool root sits 1000 below the map. Each minion is placed at the root's world
		// position, so all of them start at (0, -1000, 0).
		GameObject pool = At(Root("Minions"), 0f, -1000f, 0f);
		GameObject targets = Root("Targets");
		foreach (Constants.MINION_SIDE side in new[] { Constants.MINION_SIDE.RED, Constants.MINION_SIDE.BLUE })
		{
			for (int i = 0; i < POOL; i++)
			{
				// Two-digit names, RedMinion00 to RedMinion11 and then the blue ones; each minion
				// gets a target object of the same name under Targets.
				string name = (side == Constants.MINION_SIDE.RED ? "Red" : "Blue") + "Minion" + i.ToString("00");
				AttributesController minion = Unit(name, pool, pool.transform.position, side, "Minion", bar, 100f);
				// readyToSpawn starts true for every pooled minion, and its shadow renderer starts
				// disabled.
				minion.readyToSpawn = true;
				minion.target = Make.Object(name, targets);
				minion.shadow = Make.Sprite("Shadow", minion.gameObject);
				minion.shadow.enabled = false;
			}
		}
	}
}
