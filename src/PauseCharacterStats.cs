using UnityEngine;

/// <summary>
/// The pause menu's character page ("PauseCharacter"): each hero's health. Hiding it brings the
/// pause panel back.
/// </summary>
public class PauseCharacterStats : MonoBehaviour
{
	public Options pauseOptions;
	public SpriteText[] heroStats;

	void Start()
	{
		Dismiss();
	}

	public void ShowCharacterStats()
	{
		AttributesController[] heroes = InputController.instance.myHeroes;
		for (int i = 0; i < this.heroStats.Length && i < heroes.Length; i++)
		{
			this.heroStats[i].Text = heroes[i].name + " " + Mathf.CeilToInt(heroes[i].hpCurrent) + "/" + Mathf.CeilToInt(heroes[i].hpMax);
		}

		this.transform.localPosition = Vector3.zero;
	}

	public void HideCharacterStats()
	{
		this.pauseOptions.PlayBackSound();

		Dismiss();

		this.pauseOptions.ShowGameStats();

		// Back resumes the match again, as on the pause panel.
		BackButtonManager.instance.SetButtonFunction(this.pauseOptions.Pause);
	}

	// Parked far from the view, like the pause panel, so GameObject.Find still sees it.
	void Dismiss()
	{
		this.transform.localPosition = new Vector3(0, 0, -20000);
	}
}
