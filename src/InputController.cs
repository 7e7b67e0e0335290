using UnityEngine;

/// <summary>
/// The player's heroes and which one is under control. The team is the three heroes that match
/// setup saved, in slot order, taken from the heroes the match holds (by AutoID).
/// </summary>
public class InputController : MonoBehaviour
{
	public static InputController instance;

	public AttributesController[] heroes;
	public AttributesController[] myHeroes;
	public int curIndexHero;

	void Awake()
	{
		instance = this;

		// Before any team was saved (the first launch's tutorial) the first three heroes play.
		string[] slots = { SaveKey.PLAYER_HERO_1, SaveKey.PLAYER_HERO_2, SaveKey.PLAYER_HERO_3 };
		this.myHeroes = new AttributesController[slots.Length];
		for (int i = 0; i < slots.Length; i++)
		{
			this.myHeroes[i] = this.heroes[PlayerPrefs.GetInt(slots[i], i)];
			this.myHeroes[i].gameObject.SetActive(true);
		}
	}

	void OnDestroy()
	{
		instance = null;
	}
}
