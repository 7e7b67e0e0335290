/*
 * Plays the tutorial match through the console driver's commands (tap, key, wait, send, app pause
 * and resume) and checks the pause and stats menus, minion waves, collisions, health bars, the
 * in-game store, the end screen, audio and HUD animations. Each test reaches the match with Match,
 * which launches, picks a language on the splash and steps frames until the initial scene is
 * current. Most shown or hidden states are read from z positions, 0 for shown and -20000, -2000 or
 * 5000 for parked, and most tests end with NoErrors, which fails on any log line starting with
 * Exception or Error.
 */
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	// A first launch: choosing a language loads the tutorial match; one more frame runs its Start.
	void Match(string language = "English")
	{
		Launch();
		Run("tap SplashScreen/MultiLanguageGroup/Btn" + language);
		// The frame loop stops after 50 frames, so a scene that never loads fails at a later
		// assertion instead of hanging the run.
		for (int i = 0; i < 50 && Host.CurrentScene != Constants.LEVEL_INITIAL_SCENE; i++)
			Host.Frame();
		Host.Frame();
	}

	/// <summary>
	/// Reads the local z, the value the menus and effects change to show or park themselves.
	/// </summary>
	static float Z(string path)
	{
		return Find(path).transform.localPosition.z;
	}

	static string Text(string path)
	{
		return Get<SpriteText>(path).Text;
	}

	[Fact]
	public void PausePanelStartsInTheChosenLanguageAndParksItself()
	{
		Match("Portuguese");
		Assert.Equal("Continuar", Text("PauseMenu/BackFrame/BtnResume/Text"));
		Assert.Equal("[Estatísticas]", Text("PauseMenu/BtnStats/Text"));
		Assert.Equal("Dica", Text("PauseMenu/HintTitle"));
		Assert.Null(GameObject.Find("PauseMenu/BtnSwitchQuality"));
		// The pause menu is visible at z 0 on the first frame and must park itself at -20000
		// within a tenth of a second, without anyone pausing.
		Assert.Equal(0f, Z("PauseMenu"));
		Run("wait 0.1");
		Assert.Equal(-20000f, Z("PauseMenu"));
		NoErrors();
	}

	[Fact]
	public void TheFadeIntoTheMatchEndsWhileTheAppIsAway()
	{
		Launch();
		// The app leaves for the background 0.3 s into the fade towards the match; a second later
		// the fade must be over (input no longer blocked, back button manager on) while time stays
		// stopped by the pause.
		Run("tap SplashScreen/MultiLanguageGroup/BtnEnglish", "wait 0.3", "app pause", "wait 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(SceneTransitionEffect.instance.blockInput.activeSelf);
		Assert.True(BackButtonManager.instance.enabled);
	}

	[Fact]
	public void PauseHidesTheMatchAndTheBackKeyResumesIt()
	{
		Match();
		Run("wait 1.1");
		AudioSource loop = Get<AudioSource>("Heroes/Knight");
		// A looping sound on the knight lets the test see pausing drop its volume to 0 and
		// resuming bring it back to 1.
		AudioManager.instance.Play(loop, Make.Clip("steps"), true, true);
		// Seven dead red minions must show as "7" followed by the minions-killed text on the pause
		// stats.
		Get<AIStats>("AIStats").deadRedMinions = 7;
		Run("tap HUDPanel/PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Assert.Null(GameObject.Find("HUDPanel"));
		Assert.Null(GameObject.Find("MinimapCamera"));
		Assert.True(HealthBar.deactiveBar);
		Assert.Equal(0f, loop.volume);
		Assert.Equal(0f, Z("PauseMenu"));
		Assert.Equal("7" + Strings.PM_MINIONS_KILLED, Text("PauseMenu/MinionsKilled"));
		Assert.Equal("- " + Strings.LOADING_MISSION_TUTORIAL, Text("PauseMenu/Objective0"));
		Assert.Equal("- " + Strings.PAUSE_TUTORIAL_HINT, Text("PauseMenu/Hint"));

		// 310 of the knight's 620 hit points (the stats page shows 620/620) gives the 0.5 fill the
		// health bar must show once the match resumes.
		Get<AttributesController>("Heroes/Knight").hpCurrent = 310f;
		Run("key Escape");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(Find("HUDPanel/ItemSlots"));
		Assert.NotNull(Find("MinimapCamera"));
		Assert.False(HealthBar.deactiveBar);
		Assert.Equal(1f, loop.volume);
		Assert.Equal(0.5f, Get<HealthManager>("Heroes/Knight").healthBar.Value);
		Assert.Null(GameObject.Find("HUDPanel/SkillCancel"));
		Assert.Equal(-20000f, Z("PauseMenu"));
		NoErrors();
	}

	[Fact]
	public void CharacterStatsShowFromThePauseAndBackReturnsToIt()
	{
		Match();
		Run("wait 1.1", "tap HUDPanel/PauseButton", "tap PauseMenu/BtnCharacters");
		Assert.Equal("Knight 620/620", Text("PauseCharacter/Hero0"));
		Assert.Equal("Mage 450/450", Text("PauseCharacter/Hero2"));
		Assert.Equal(0f, Z("PauseCharacter"));
		Assert.Equal(-20000f, Z("PauseMenu"));
		// The first back key only leaves the stats page for the pause menu, playing the back sound
		// with time still stopped; the second back key resumes the match.
		Run("key Escape");
		Assert.Equal(-20000f, Z("PauseCharacter"));
		Assert.Equal(0f, Z("PauseMenu"));
		Assert.True(Logged("Audio: play back"));
		Assert.Equal(0f, Time.timeScale);
		Run("key Escape");
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void BackToTheMenuAsksThenClearsTheFlowAndLoadsTheMenu()
	{
		Match();
		// Both flow flags must survive the confirmation popup and drop to 0 only when its OK is
		// tapped.
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 1);
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 1);
		Get<AIStats>("AIStats").deadRedTowers = 2;
		Run("tap HUDPanel/PauseButton", "tap PauseMenu/BackFrame/BtnMainMenu");
		Assert.True(Logged("PopUp: " + Strings.BACK_TO_MENU));
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_CAMPAIGN));
		Run("tap PopUpManager/ConfirmationPopUp/Buttons/BtnOk");
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_CAMPAIGN));
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_QUICKMATCH));
		Assert.Equal(1f, Time.timeScale);
		// AudioListener volume 0 means the sound is cut as the game leaves for the menu, which
		// then loads within a second.
		Assert.Equal(0f, AudioListener.volume);
		// The tutorial reports no achievements.
		Assert.False(Logged("incrementEvent"));
		NoErrors();
		Run("wait 1");
		Assert.Equal(Constants.LEVEL_MENU, Host.CurrentScene);

		// The match is reloaded and CallMainMenu is sent straight to the pause menu, skipping the
		// popup; with a source objective and two red towers down it must report the towers event
		// with 2 and no minions event.
		Application.LoadLevel(Constants.LEVEL_INITIAL_SCENE);
		Run("wait 0.1");
		MapInfoLoader.primaryObjective = MapInfoLoader.PrimaryObjective.SOURCE;
		Get<AIStats>("AIStats").deadRedTowers = 2;
		Run("send PauseMenu CallMainMenu");
		Assert.True(Logged("PlayGameServices.incrementEvent " + PostMatch.EVENT_TOWERS_DESTROYED + " 2"));
		Assert.False(Logged(PostMatch.EVENT_MINIONS_KILLED));
	}

	[Fact]
	public void GoingToTheBackgroundPausesWhileThePauseButtonShows()
	{
		Match();
		// Going to the background while the pause button is on screen pauses through the Options
		// component on PauseMenu.
		Run("app pause");
		Assert.True(Get<Options>("PauseMenu").paused);
		Assert.Equal(0f, Time.timeScale);
		// The pause button is hidden now, so a second trip leaves the match paused.
		Run("app resume", "app pause");
		Assert.True(Get<Options>("PauseMenu").paused);
		NoErrors();
	}

	[Fact]
	public void MinionWavesComeWithTenReadyASideUntilSpawningStops()
	{
		Match();
		AIStats stats = Get<AIStats>("AIStats");
		// At 17.5 s the first wave is out: five minions in each lane for each side.
		Run("wait 17.5");
		Assert.Equal(5, stats.redMinionsInLaneA.Count);
		Assert.Equal(5, stats.redMinionsInLaneB.Count);
		Assert.Equal(5, stats.blueMinionsInLaneA.Count);
		Assert.Equal(5, stats.blueMinionsInLaneB.Count);
		// The second blue minion of lane B must stand on spawn point 1 of its lane, head for the
		// lane's first blue waypoint, sit on the BlueSide layer, have Spawn as its first FSM event
		// and show its health bar.
		AttributesController minion = stats.blueMinionsInLaneB[1];
		Assert.Equal(Find("SpawnMinion/SpawnPoints/LaneBlueB/Point1").transform.position, minion.transform.position);
		Assert.Equal(Find("SpawnMinion/Lanes/LaneB/Blue0").transform.position, minion.target.transform.position);
		Assert.Equal(LayerMask.NameToLayer("BlueSide"), minion.gameObject.layer);
		Assert.Equal("Spawn", minion.behavior.Events[0]);
		Assert.True(minion.healthManager.barRenderer[0].enabled);
		// A spawned minion leaves the pool, while RedMinion11 has not been used yet.
		Assert.False(minion.readyToSpawn);
		Assert.True(Get<AttributesController>("Minions/RedMinion11").readyToSpawn);

		// Two left ready a side: no wave.
		Run("wait 17");
		Assert.Equal(5, stats.redMinionsInLaneA.Count);

		// Eight a side back in the pool: the last minion scanned fills the wave.
		for (int i = 0; i < 8; i++)
			foreach (string side in new[] { "Red", "Blue" })
				Get<AttributesController>("Minions/" + side + "Minion0" + i).readyToSpawn = true;
		// Lane B's blue list reaches 10 because the lists keep the five from the first wave and
		// the full wave adds five more.
		Run("wait 17");
		Assert.Equal(10, stats.blueMinionsInLaneB.Count);

		// With every pooled minion ready again, EnableSpawn false must stop the next wave, so red
		// lane A stays at 10.
		foreach (GameObject pooled in GameObject.FindGameObjectsWithTag("Minion"))
			pooled.GetComponent<AttributesController>().readyToSpawn = true;
		Run("send SpawnMinion EnableSpawn false", "wait 17");
		Assert.Equal(10, stats.redMinionsInLaneA.Count);
		NoErrors();

		// Nine a side: lane one takes four and lane two five.
		Host.RegisterScene(Constants.LEVEL_INITIAL_SCENE, () => { MatchScene.Build(); GameObject.Find("SpawnMinion").GetComponent<SpawnMinion>().maxMinions = 9; });
		Application.LoadLevel(Constants.LEVEL_INITIAL_SCENE);
		Run("wait 17.5");
		// The reload built a new AIStats, so the old reference is fetched again.
		stats = Get<AIStats>("AIStats");
		Assert.Equal(4, stats.redMinionsInLaneA.Count);
		Assert.Equal(5, stats.redMinionsInLaneB.Count);
		NoErrors();
	}

	[Fact]
	public void TouchingAnEnemySetsTheOpponentAndAttacks()
	{
		Match();
		GameObject red = Find("Minions/RedMinion00");
		GameObject blue = Find("Minions/BlueMinion00");
		GameObject tower = Find("Structures/BlueTower");
		PlayMakerFSM fsm = red.GetComponent<PlayMakerFSM>();
		// Touching a teammate, or for the blue minion its own side's tower, fires no event; the
		// enemy minion and then the enemy tower each become Opponent and fire OnAttackRange, two
		// events in all.
		Host.CollisionStay(red, Find("Minions/RedMinion01"));
		Host.CollisionStay(blue, tower);
		Assert.Empty(fsm.Events);
		Assert.Empty(blue.GetComponent<PlayMakerFSM>().Events);
		Host.CollisionStay(red, blue);
		Assert.Same(blue, fsm.FsmVariables.GetFsmGameObject("Opponent").Value);
		Host.CollisionStay(red, tower);
		Assert.Same(tower, fsm.FsmVariables.GetFsmGameObject("Opponent").Value);
		Assert.Equal(new[] { "OnAttackRange", "OnAttackRange" }, fsm.Events);
		NoErrors();
	}

	[Fact]
	public void HealthBarsFollowTheirUnitsAndShowTheirHealth()
	{
		Match();
		HealthManager knight = Get<HealthManager>("Heroes/Knight");
		Assert.NotSame(knight.healthBar, Get<HealthManager>("Heroes/Archer").healthBar);
		// Each unit has its own bar, placed 3 units above the unit.
		Assert.Equal(knight.transform.position + new Vector3(0f, 3f, 0f), knight.healthBar.transform.position);
		Assert.Equal(1f, knight.healthBar.Value);
		Assert.Equal(new Vector3(15f, 15f, 15f), Find("Heroes/Knight/MapIcon").transform.localScale);
		// Pooled minions keep their bars hidden until they spawn, as the spawned minion in the
		// wave test shows.
		Assert.False(Get<HealthManager>("Minions/RedMinion00").barRenderer[0].enabled);

		// 155 damage off 620 hit points leaves 465, a fill of 0.75; SetHp 124 then gives 124 / 620
		// = 0.2.
		Run("send Heroes/Knight SetDamage 155", "send Heroes/Knight UpdateLevel 4");
		Assert.Equal(0.75f, knight.healthBar.Value);
		Assert.Equal("4", knight.levelLabel.Text);
		Run("send Heroes/Knight SetHp 124");
		Assert.Equal(0.2f, knight.healthBar.Value);
		Run("send Heroes/Knight HideHealthBar");
		Assert.All(knight.barRenderer, r => Assert.False(r.enabled));
		// Hiding the bar turns off every renderer and marks the HealthBar dead; showing it turns
		// them on again.
		Assert.True(knight.healthBar.GetComponent<HealthBar>().dead);
		Run("send Heroes/Knight ShowHealthBar");
		Assert.All(knight.barRenderer, r => Assert.True(r.enabled));
		NoErrors();
	}

	/// <summary>
	/// Exactly one of the three coloured backgrounds sits at z 0, the others at 5000, and the label
	/// must read the given text.
	/// </summary>
	static void AssertButton(string item, string colour, string text)
	{
		foreach (string c in new[] { "Blue", "Orange", "Green" })
			Assert.Equal(c == colour ? 0f : 5000f, Find("InGameStore/" + item + "/" + c).transform.position.z);
		Assert.Equal(text, Text("InGameStore/" + item + "/Text"));
	}

	[Fact]
	public void StoreButtonsShowTheItemStateAndBuyWithGold()
	{
		// Taken: Power Ring (passive, level 1 of 5), Iron Shield (passive, top level), Health Potion (active). New: Bomb.
		int[] taken = { 1, 2, 3 };
		for (int i = 0; i < taken.Length; i++)
			Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, taken[i]);
		// Power Ring at 1 can still go up, Iron Shield at 5 only offers select, and the potion's 2
		// must stay unchanged after a buy that fails.
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + "Power Ring", 1);
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + "Iron Shield", 5);
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + "Health Potion", 2);
		Match();
		AssertButton("PowerRing", "Orange", Strings.MENU_UPGRADE);
		AssertButton("IronShield", "Orange", Strings.MENU_SELECT_ITEM_SHORT);
		AssertButton("HealthPotion", "Orange", Strings.MENU_BUY);
		AssertButton("Bomb", "Green", Strings.MENU_BUY);

		// Buying the new Bomb costs 150 gold, plays a click and turns its button blue; tapping
		// Power Ring then raises slot 0 to level 2.
		int gold = Profile.instance.RestoreInt("_gold");
		Run("tap InGameStore/Bomb");
		Assert.True(Logged("Audio: play click"));
		Assert.Equal(gold - 150, Profile.instance.RestoreInt("_gold"));
		AssertButton("Bomb", "Blue", Strings.MENU_SELECT_ITEM_SHORT);
		Run("tap InGameStore/PowerRing");
		Assert.Equal(Strings.HUD_LV + "2", Text("HUDPanel/ItemSlots/Slot0/Text"));

		// With true the gold is set to 50, too little for a potion, so the not-enough-gold popup
		// shows and the count stays 2.
		Profile.instance.AddGold(50, true);
		Run("tap InGameStore/HealthPotion");
		Assert.True(Logged("PopUp: " + Strings.NOT_ENOUGH_GOLD));
		Assert.Equal(2, Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + "Health Potion"));
		NoErrors();
	}

	[Fact]
	public void EndScreenFadesInThenBringsTheButton()
	{
		Match();
		EndGameEffect end = Get<EndGameEffect>("EndGame");
		Assert.Equal(Strings.MULTIPLAYER_POST_MATCH_NEXT, Text("EndGame/BtnNext/Text"));
		Assert.Equal(-2000f, Z("EndGame/Victory"));
		Assert.Equal(-2000f, Z("EndGame/Defeat"));
		Assert.Equal(-2000f, Z("EndGame/BtnNext"));
		// SetAlpha(false, 0.02f) runs the defeat fade: after 1 s the defeat screen is at z 0 and
		// its title about half opaque, after 2.1 s the background is opaque, and the Next button
		// comes in only 0.5 s later.
		end.StartCoroutine(end.SetAlpha(false, 0.02f));
		Run("wait 1");
		Assert.Equal(0f, Z("EndGame/Defeat"));
		Assert.Equal(-2000f, Z("EndGame/Victory"));
		Assert.InRange(Get<Renderer>("EndGame/Defeat/Title").material.color.a, 0.45f, 0.55f);
		Run("wait 1.1");
		Assert.Equal(1f, Get<Renderer>("EndGame/Defeat/Background").material.color.a);
		Assert.Equal(-2000f, Z("EndGame/BtnNext"));
		Run("wait 0.5");
		Assert.Equal(0f, Z("EndGame/BtnNext"));
		// Dismiss parks the defeat screen and the button at -2000 again.
		Run("send EndGame Dismiss");
		Assert.Equal(-2000f, Z("EndGame/Defeat"));
		Assert.Equal(-2000f, Z("EndGame/BtnNext"));
		NoErrors();
	}

	[Fact]
	public void MatchAudioPlaysTunesKeepsDistanceAndFadesOut()
	{
		// A second AudioManager in the scene destroys itself.
		Host.RegisterScene(Constants.LEVEL_INITIAL_SCENE, () => { MatchScene.Build(); Make.Audio("ingame_music", "environment"); });
		Match();
		AudioSource music = AudioManager.instance.musicSource;
		// The victory and defeat tunes replace the music clip and are not looped.
		Run("send AudioManager PlayVictory true");
		Assert.Equal("victory", music.clip.name);
		Assert.False(music.loop);
		Run("send AudioManager PlayVictory false");
		Assert.Equal("defeat", music.clip.name);

		AudioClip clip = Make.Clip("attack");
		// RedMinion00 is far from the heroes: a plain Play is skipped, while passing true as the
		// fourth argument plays it anyway.
		AudioSource far = Get<AudioSource>("Minions/RedMinion00");
		AudioManager.instance.Play(far, clip, false);
		Assert.False(far.isPlaying);
		AudioManager.instance.Play(far, clip, false, true);
		Assert.True(far.isPlaying);

		AudioSource near = Get<AudioSource>("Heroes/Knight");
		// 0.8 is the volume LoopSounds(true) must put back after LoopSounds(false) silenced the
		// looping sound.
		near.volume = 0.8f;
		AudioManager.instance.Play(near, clip, true);
		AudioManager.instance.LoopSounds(false);
		Assert.Equal(0f, near.volume);
		AudioManager.instance.LoopSounds(true);
		Assert.Equal(0.8f, near.volume);
		// Stopping with a fade: 0.1 s in the volume lies between 0.1 and 0.7 and the sound still
		// plays; by 0.4 s it has stopped, lost its clip and got its 0.8 back.
		AudioManager.instance.Stop(near, true, true);
		Run("wait 0.1");
		Assert.InRange(near.volume, 0.1f, 0.7f);
		Assert.True(near.isPlaying);
		Run("wait 0.3");
		Assert.False(near.isPlaying);
		Assert.Null(near.clip);
		Assert.Equal(0.8f, near.volume);
		NoErrors();
	}

	[Fact]
	public void IconGlowAndRotationsAnimate()
	{
		Match();
		Assert.Equal(5f, Z("HUDPanel/ObjectiveIcon/Empty"));
		// StartAnimation swaps the empty and black layers (parked at -2000) for the filled and
		// white ones.
		Run("send HUDPanel/ObjectiveIcon StartAnimation");
		Assert.Equal(-2000f, Z("HUDPanel/ObjectiveIcon/Empty"));
		Assert.Equal(-2000f, Z("HUDPanel/ObjectiveIcon/Black"));
		Assert.Equal(5f, Z("HUDPanel/ObjectiveIcon/Filled"));
		Assert.Equal(0f, Z("HUDPanel/ObjectiveIcon/White"));
		Run("wait 0.4");
		// After 0.4 s the Increasing ring is shown and growing; by 0.8 s it has reached its final
		// scale, which the next 0.1 s must not change.
		Transform increasing = Find("HUDPanel/ObjectiveIcon/Increasing").transform;
		Assert.Equal(0f, increasing.localPosition.z);
		Assert.True(increasing.localScale.x > 1f);
		Run("wait 0.4");
		Vector3 grown = increasing.localScale;
		Run("wait 0.1");
		Assert.Equal(grown, increasing.localScale);

		Transform glow = Find("InGameStore/PowerRing/Glow").transform;
		Renderer white = Get<Renderer>("InGameStore/PowerRing/White");
		// The store glow is checked at about 5.4 s into the match, mid-pulse, and 0.9 s later at
		// rest: white alpha 0 and glow scale 0.5.
		Run("wait 3.8");
		Assert.True(white.material.color.a > 0.6f);
		Assert.InRange(glow.localScale.x, 0.6f, 1.2f);
		Run("wait 0.9");
		Assert.Equal(0f, white.material.color.a);
		Assert.Equal(0.5f, glow.localScale.x);

		Transform effect = Find("SourceEffect").transform;
		// SourceEffect turns 90 degrees a second about y, compared to two decimal places, while
		// its label keeps a zero world rotation.
		float y = effect.eulerAngles.y;
		Run("wait 1");
		Assert.Equal(y + 90f, effect.eulerAngles.y, 2);
		Assert.Equal(Vector3.zero, Find("SourceEffect/Label").transform.eulerAngles);
		NoErrors();
	}
}
