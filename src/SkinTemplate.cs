using UnityEngine;

/// <summary>
/// A skin card of a hero's skin list (HeroStats.skinAttList). skinID is its profile key (1 when
/// owned); intIndex is the number saved as heroName + SaveKey.SKIN_ID when it is chosen.
/// </summary>
public class SkinTemplate : MonoBehaviour
{
	public string heroName;
	public string skinID;
	public int intIndex;
	public int price;
	public bool isGold;
	public bool isFree;
	public bool isSelected;

	public void SetSkin()
	{
		this.isSelected = Profile.instance.RestoreInt(this.heroName + SaveKey.SKIN_ID) == this.intIndex;
	}
}
