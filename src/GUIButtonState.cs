using UnityEngine;

/// <summary>
/// The select button of a setup card. Selected = pickable, Available = chosen, Buyable = locked or
/// to be bought. selectedMark is the chosen mark that SetSelected shows or hides.
/// </summary>
public class GUIButtonState : MonoBehaviour
{
	public enum State { Selected, Available, Buyable }

	public State state = State.Selected;
	public GameObject selectedMark;
	// The hero of a hero card (set by HeroSelectionTemplate.SetTemplate).
	public string heroName;

	public void ChangeState(State newState)
	{
		this.state = newState;
	}

	public void SetSelected(bool selected)
	{
		this.selectedMark.SetActive(selected);
	}

	public void SaveBoughtHero()
	{
		Profile.instance.Save(this.heroName + SaveKey.HERO_UNLOCKED, 1, true);
	}
}
