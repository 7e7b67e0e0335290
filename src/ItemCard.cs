using UnityEngine;

/// <summary>
/// An item's card on the item list, placed in the scene. On start it registers its item with
/// SetUpMatch and its saved quantity; its UIButton calls OnTap, which sends OnSelectItem(skill)
/// to SetUpMatchManager.
/// </summary>
public class ItemCard : MonoBehaviour
{
	public Skill skill;
	public GUIButtonState buttonState;

	void Awake()
	{
		this.skill.itemCard = this;
	}

	// Start, not Awake: SetUpMatch.Awake empties allItems.
	void Start()
	{
		SetUpMatch setUpMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		int quantity = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + this.skill.sName);

		setUpMatch.allItems.Add(this.skill);
		setUpMatch.alreadyBought[this.skill.sName] = quantity;
		this.skill.itemQuantity = quantity;
		this.buttonState.ChangeState(quantity > 0 ? GUIButtonState.State.Selected : GUIButtonState.State.Buyable);
	}

	private void OnTap()
	{
		GameObject.Find("SetUpMatchManager").SendMessage("OnSelectItem", this.skill);
	}
}
