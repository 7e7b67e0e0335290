using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hero card of the hero list (HeroInformation creates it, then calls SetTemplate). Its UIButton
/// calls OnTap, which sends OnSelectHero(stats) to SetUpMatchManager.
/// </summary>
public class HeroSelectionTemplate : MonoBehaviour
{
	// The pickable heroes (playable or on trial). SetUpMatch sorts allHeroes; allHeroesFixed keeps
	// the order they were added in. SetUpMatch.OnDestroy nulls allHeroes, so both start over then.
	public static List<HeroStats> allHeroes = new List<HeroStats>();
	public static List<HeroStats> allHeroesFixed = new List<HeroStats>();

	public GUIButtonState buttonState;
	public SkillTemplate[] skillsDesc = new SkillTemplate[4];

	public SpriteText nameText;
	public SpriteText levelText;
	public SpriteText priceText;
	public SimpleSprite icon;
	// Shown while the hero is locked; featuredMark on the featured locked hero (LAST_FEATURED_HERO).
	public GameObject lockMark;
	public GameObject featuredMark;

	private HeroStats stats;

	/// <summary>
	/// index is the hero's place in HeroInformation's list, the numbering of LAST_FEATURED_HERO.
	/// </summary>
	public void SetTemplate(HeroStats heroStats, int index, bool comingSoon)
	{
		this.stats = heroStats;
		heroStats.card = this;
		this.buttonState.heroName = heroStats.sName;
		heroStats.trialRemaining = Profile.instance.RestoreInt(heroStats.sName + "_trial");

		if (Profile.instance.RestoreInt(heroStats.sName + SaveKey.HERO_UNLOCKED) == 1)
		{
			heroStats.playable = true;
		}

		this.nameText.Text = heroStats.displayName;
		this.levelText.Text = Strings.HUD_LV + heroStats.levelCurrent;
		this.icon.SetMaterial(heroStats.heroIconsMaterial);
		this.icon.SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
		this.icon.SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));

		for (int i = 0; i < this.skillsDesc.Length; i++)
		{
			this.skillsDesc[i] = heroStats.skills[i];
			this.skillsDesc[i].sPicture = Constants.UV_SKILL_ICONS[i];
		}

		comingSoon = comingSoon || heroStats.comingSoon;

		if (!comingSoon && (heroStats.playable || heroStats.trialRemaining > 0))
		{
			this.buttonState.ChangeState(GUIButtonState.State.Selected);
			this.lockMark.SetActive(false);
			this.featuredMark.SetActive(false);
			this.priceText.Text = string.Empty;
			this.AddToLists();
		}
		else
		{
			this.buttonState.ChangeState(GUIButtonState.State.Buyable);
			this.lockMark.SetActive(true);
			this.featuredMark.SetActive(!comingSoon && index == Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO));
			this.priceText.Text = comingSoon ? string.Empty : this.Price().ToString();
		}
	}

	public HeroStats GetStats()
	{
		return this.stats;
	}

	// The hero was bought: unlocked on the card and pickable.
	public void SetPlayable()
	{
		this.stats.playable = true;
		this.lockMark.SetActive(false);
		this.featuredMark.SetActive(false);
		this.priceText.Text = string.Empty;
		this.AddToLists();
	}

	private int Price()
	{
		if (Constants.VERSION == Constants.VERSIONS.AMAZON)
		{
			return this.stats.premiumGold;
		}
		return this.stats.crystals > 0 ? this.stats.crystals : this.stats.gold;
	}

	private void AddToLists()
	{
		if (allHeroes == null)
		{
			allHeroes = new List<HeroStats>();
			allHeroesFixed = new List<HeroStats>();
		}
		if (!allHeroes.Contains(this.stats))
		{
			allHeroes.Add(this.stats);
			allHeroesFixed.Add(this.stats);
		}
	}

	private void OnTap()
	{
		GameObject.Find("SetUpMatchManager").SendMessage("OnSelectHero", this.stats);
	}
}
