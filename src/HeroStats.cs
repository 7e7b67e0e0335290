using System;
using UnityEngine;

/// <summary>
/// One hero's data, set in the scene (HeroInformation.heroStatsArray). AutoID, trialRemaining and
/// card are filled when the hero card is built.
/// </summary>
[Serializable]
public class HeroStats
{
	public string sName;
	public string displayName;
	public int AutoID;
	public bool playable;
	public bool comingSoon;
	// Prices: crystals or gold, premiumGold on the Amazon build.
	public int crystals;
	public int gold;
	public int premiumGold;
	public int levelCurrent;
	public int xpCurrent;
	public int xpNextLevel;
	public int hpMax;
	// The saved sName + "_trial" value: above 0 on trial, -1 when the trial ended in a purchase.
	public int trialRemaining;
	public bool alreadySelected;
	public Material heroIconsMaterial;
	// Null when the hero has no skin screen; skinAttList holds its skin cards.
	public GameObject skinList;
	public SkinTemplate[] skinAttList;
	// The four skills (name, description, level) the card shows.
	public SkillTemplate[] skills;
	public HeroSelectionTemplate card;
}
