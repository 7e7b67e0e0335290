using UnityEngine;

/// <summary>
/// The unlock-all-heroes card and the single-hero unlock card of the hero list. Its UIButton calls
/// OnTap, which sends purchaseMethod ("UnlockAllHeroes" or "Unlockbillbug") up to HeroInformation.
/// </summary>
public class UnlockHeroesTemplate : MonoBehaviour
{
	// "lh_unlock_heroes" or "lh_unlock_pillbug".
	public string productId;
	public string purchaseMethod;
	public SpriteText priceText;

	void Start()
	{
		this.UpdatePrice();
	}

	// The price the store gave for the product; unchanged until the store lists it.
	public void UpdatePrice()
	{
		if (Constants.iapList.ContainsKey(this.productId))
		{
			this.priceText.Text = Constants.iapList[this.productId].price;
		}
	}

	private void OnTap()
	{
		this.SendMessageUpwards(this.purchaseMethod);
	}
}
