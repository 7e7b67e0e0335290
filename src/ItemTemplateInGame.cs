using UnityEngine;

/// <summary>
/// One item on sale in the in-match store.
/// </summary>
public class ItemTemplateInGame : MonoBehaviour
{
	public string sName;
	public int price;
	public InGameItemStoreButton button;

	/// <summary>
	/// Buys one for gold: the saved quantity goes up, and a taken item gains a use (or a level, if
	/// passive). A passive item at its top level is not sold again.
	/// </summary>
	public void BuyProduct()
	{
		Skill mounted = null;
		foreach (GameObject item in ItemManager.instance.lstItens)
		{
			if (item.GetComponent<Skill>().sName == this.sName)
				mounted = item.GetComponent<Skill>();
		}

		if (mounted != null && mounted.isPassive && mounted.indexLevel >= (mounted.itemMaxLevel - 1))
			return;

		if (Profile.instance.RestoreInt("_gold") < this.price)
		{
			PopUpManager.instance.NotEnoughGoldPopUp();
			return;
		}

		Profile.instance.AddGold(-this.price);
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + this.sName, 1, false);

		if (mounted != null)
		{
			mounted.itemQuantity++;
			if (mounted.isPassive)
				mounted.indexLevel++;
			ItemManager.instance.UpdateShowItemSlots();
		}

		this.button.UpdateButton();
	}
}
