using UnityEngine;

/// <summary>
/// An item: its name and id, whether it is passive (levels) or used up (quantity), and its icon
/// area (picture). itemCard is its card on the setup screen's item list.
/// </summary>
public class Skill : MonoBehaviour
{
	public string sName;
	public int ItemAutoID;
	public bool isPassive;
	public int indexLevel;
	public int itemMaxLevel;
	public int itemQuantity;
	public Rect picture;
	public ItemCard itemCard;
}
