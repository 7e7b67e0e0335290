using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The items the player took into the match (the PLAYER_TAKEN_ITEM slots that match setup saved)
/// and the HUD slots that show them.
/// </summary>
public class ItemManager : MonoBehaviour
{
	private const int ITEM_SLOTS = 5;

	public static ItemManager instance;

	// Every item the match can hold, each with its Skill.
	public GameObject[] items;
	public List<GameObject> lstItens = new List<GameObject>();

	// The HUD slots: icon and its level or quantity label.
	public SimpleSprite[] slotIcons;
	public SpriteText[] slotTexts;

	void Awake()
	{
		instance = this;

		for (int i = 0; i < ITEM_SLOTS; i++)
		{
			// -1 is an empty slot.
			int id = Profile.instance.RestoreInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i);
			if (id < 0)
				continue;

			foreach (GameObject item in this.items)
			{
				Skill skill = item.GetComponent<Skill>();
				if (skill.ItemAutoID == id)
				{
					// A passive item's level is how many the player owns.
					skill.itemQuantity = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + skill.sName);
					if (skill.isPassive)
						skill.indexLevel = Mathf.Min(skill.itemQuantity, skill.itemMaxLevel) - 1;
					this.lstItens.Add(item);
					break;
				}
			}
		}
	}

	void Start()
	{
		UpdateShowItemSlots();
	}

	void OnDestroy()
	{
		instance = null;
	}

	public void UpdateShowItemSlots()
	{
		for (int i = 0; i < this.slotIcons.Length; i++)
		{
			if (i < this.lstItens.Count)
			{
				Skill skill = this.lstItens[i].GetComponent<Skill>();
				this.slotIcons[i].SetPixelDimensions(new Vector2(skill.picture.width, skill.picture.height));
				this.slotIcons[i].SetLowerLeftPixel(new Vector2(skill.picture.x, skill.picture.y));
				// Passive items show their level, the others how many are left.
				this.slotTexts[i].Text = skill.isPassive ? Strings.HUD_LV + (skill.indexLevel + 1) : skill.itemQuantity.ToString();
			}
			else
			{
				this.slotIcons[i].SetPixelDimensions(new Vector2(Constants.UV_ITEM_EMPTY_DIMENSIONS.x, Constants.UV_ITEM_EMPTY_DIMENSIONS.y));
				this.slotIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_ITEM_EMPTY.x, Constants.UV_ITEM_EMPTY.y));
				this.slotTexts[i].Text = string.Empty;
			}
		}
	}
}
