/*
 * Holds one map's match settings as serialized fields and passes them to the match through static
 * state. LoadMap copies each setting onto the same-named static field of MapInfoLoader; listIndex
 * and card are not copied. MapInfoLoader's fields are static, so the values outlive the scene
 * load, and a match reads whatever the last LoadMap call wrote.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One map's match settings (the fields of MapInfoLoader), set in the scene. LoadMap makes it the
/// next match. card is the map card that shows it (null for the quick-match and tutorial maps).
/// </summary>
[Serializable]
public class MapsAttributesController
{
	public int listIndex;
	public MapSelectionTemplate card;

	public int id;
	public string stageName;
	public string unityMap;
	public bool isQuickMatch;
	public string hint;
	public int victoryBonus;
	public int matchTime;
	public MapInfoLoader.IluminationKind illumination;

	public MapInfoLoader.PrimaryObjective primaryObjective;
	public MapInfoLoader.SecondaryObjective secondaryObjectiveOne;
	public MapInfoLoader.SecondaryObjective secondaryObjectiveTwo;
	public string enemyHeroNameObjective;
	public int killsHeroQuantityObjective;
	public int killsSpreeQuantityObjective;
	public int dominanceObjective;
	public string secondaryDescription1;
	public string secondaryDescription2;
	public string secondaryBigDescription1;
	public string secondaryBigDescription2;

	public List<HeroConfig> enemyHeroes;

	public string minionMeleeId;
	public string minionRangedId;
	public string enemyMinionMeleeId;
	public string enemyMinionRangedId;

	public int sourceLevel;
	public int towerLevel;
	public int minionLevel;
	public int enemySourceLevel;
	public int enemyTowerLevel;
	public int enemyMinionLevel;

	public int enemyLevelUpTimeSource;
	public int enemyLevelUpTimeTower;
	public int enemyLevelUpTimeMinion;
	public int enemyLevelUpTimeHeroes;

	/// <summary>
	/// Call this before loading the match scene, which reads MapInfoLoader. A field added to both
	/// classes but not copied here keeps the previous map's value, or its default on the first
	/// match of a run.
	/// </summary>
	public void LoadMap()
	{
		MapInfoLoader.id = this.id;
		MapInfoLoader.stageName = this.stageName;
		MapInfoLoader.unityMap = this.unityMap;
		MapInfoLoader.isQuickMatch = this.isQuickMatch;
		MapInfoLoader.hint = this.hint;
		MapInfoLoader.victoryBonus = this.victoryBonus;
		MapInfoLoader.matchTime = this.matchTime;
		MapInfoLoader.illumination = this.illumination;

		// The objective fields are copied as a group. secondaryDescription1 and
		// secondaryDescription2 are also the text MapSelectionTemplate prints on the card, so the
		// card and the match show the same words.
		MapInfoLoader.primaryObjective = this.primaryObjective;
		MapInfoLoader.secondaryObjectiveOne = this.secondaryObjectiveOne;
		MapInfoLoader.secondaryObjectiveTwo = this.secondaryObjectiveTwo;
		MapInfoLoader.enemyHeroNameObjective = this.enemyHeroNameObjective;
		MapInfoLoader.killsHeroQuantityObjective = this.killsHeroQuantityObjective;
		MapInfoLoader.killsSpreeQuantityObjective = this.killsSpreeQuantityObjective;
		MapInfoLoader.dominanceObjective = this.dominanceObjective;
		MapInfoLoader.secondaryDescription1 = this.secondaryDescription1;
		MapInfoLoader.secondaryDescription2 = this.secondaryDescription2;
		MapInfoLoader.secondaryBigDescription1 = this.secondaryBigDescription1;
		MapInfoLoader.secondaryBigDescription2 = this.secondaryBigDescription2;

		// This shares the list rather than copying it. This object and MapInfoLoader point at one
		// List, so any edit to MapInfoLoader.enemyHeroes during a match also changes this map's
		// list the next time LoadMap runs.
		MapInfoLoader.enemyHeroes = this.enemyHeroes;

		MapInfoLoader.minionMeleeId = this.minionMeleeId;
		MapInfoLoader.minionRangedId = this.minionRangedId;
		MapInfoLoader.enemyMinionMeleeId = this.enemyMinionMeleeId;
		MapInfoLoader.enemyMinionRangedId = this.enemyMinionRangedId;

		MapInfoLoader.sourceLevel = this.sourceLevel;
		MapInfoLoader.towerLevel = this.towerLevel;
		MapInfoLoader.minionLevel = this.minionLevel;
		MapInfoLoader.enemySourceLevel = this.enemySourceLevel;
		MapInfoLoader.enemyTowerLevel = this.enemyTowerLevel;
		MapInfoLoader.enemyMinionLevel = this.enemyMinionLevel;

		MapInfoLoader.enemyLevelUpTimeSource = this.enemyLevelUpTimeSource;
		MapInfoLoader.enemyLevelUpTimeTower = this.enemyLevelUpTimeTower;
		MapInfoLoader.enemyLevelUpTimeMinion = this.enemyLevelUpTimeMinion;
		MapInfoLoader.enemyLevelUpTimeHeroes = this.enemyLevelUpTimeHeroes;
	}
}
