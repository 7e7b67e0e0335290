using System.Collections.Generic;

/// <summary>
/// The settings of the next match: written by the map card (or the tutorial) and read by the match scene.
/// </summary>
public class MapInfoLoader
{
	public enum IluminationKind { DAY }
	public enum PrimaryObjective { SOURCE, SURVIVAL, TIME_ATTACK, TUTORIAL }
	public enum SecondaryObjective { INVENCIBILITY, DOMINANCE }

	public static int id;
	public static string stageName;
	// The scene object holding the map.
	public static string unityMap;
	public static bool isQuickMatch;
	public static string hint;
	public static int victoryBonus;
	// Seconds.
	public static int matchTime;
	public static IluminationKind illumination;

	public static PrimaryObjective primaryObjective;
	public static SecondaryObjective secondaryObjectiveOne;
	public static SecondaryObjective secondaryObjectiveTwo;
	public static string enemyHeroNameObjective;
	public static int killsHeroQuantityObjective;
	public static int killsSpreeQuantityObjective;
	public static int dominanceObjective;
	public static string secondaryDescription1;
	public static string secondaryDescription2;
	public static string secondaryBigDescription1;
	public static string secondaryBigDescription2;

	public static List<HeroConfig> enemyHeroes;

	public static string minionMeleeId;
	public static string minionRangedId;
	public static string enemyMinionMeleeId;
	public static string enemyMinionRangedId;

	public static int sourceLevel;
	public static int towerLevel;
	public static int minionLevel;
	public static int enemySourceLevel;
	public static int enemyTowerLevel;
	public static int enemyMinionLevel;

	// Seconds between the enemy's level-ups; 0 = never.
	public static int enemyLevelUpTimeSource;
	public static int enemyLevelUpTimeTower;
	public static int enemyLevelUpTimeMinion;
	public static int enemyLevelUpTimeHeroes;
}
