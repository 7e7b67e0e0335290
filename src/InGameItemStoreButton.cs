/*
 * Shows one of three buttons for an item and sets its label. The chosen button goes to this
 * object's z, the other two to z 5000, and the text sits 0.5 lower in z than the chosen button.
 * Orange means the item is in ItemManager.instance.lstItens; blue means a stored quantity above
 * zero; green means neither. ButtonPress plays the click sound and calls template.BuyProduct
 * without calling UpdateButton.
 */
using UnityEngine;

public class InGameItemStoreButton : MonoBehaviour {

	public ItemTemplateInGame template;
	
	public Transform buttonBlue;
	public Transform buttonOrange;
	public Transform buttonGreen;
	
	public SpriteText buttonText;
	
	//Apenas atualiza textura e texto do item de acordo com m (inicial/já equipado/upgrade)
	public void UpdateButton()
	{
		// Items are matched by sName, and every entry in lstItens must have a Skill component or
		// the lookup throws.
		bool isMounted = false;
		foreach(GameObject item in ItemManager.instance.lstItens)
		{
			Skill skill = item.GetComponent<Skill>();
			if(skill.sName == template.sName)
			{
				isMounted = true;
				buttonOrange.transform.position = new Vector3(buttonOrange.transform.position.x, buttonOrange.transform.position.y, this.transform.position.z);
				buttonBlue.transform.position = new Vector3(buttonBlue.transform.position.x, buttonBlue.transform.position.y, 5000);
				buttonGreen.transform.position = new Vector3(buttonGreen.transform.position.x, buttonGreen.transform.position.y, 5000);
				if (skill.isPassive)
				{
					// With itemMaxLevel 3, indexLevel 2 shows the select label, while indexLevel 1
					// shows Upgrade.
					if (skill.indexLevel >= (skill.itemMaxLevel - 1))
					{
						buttonText.Text = Strings.MENU_SELECT_ITEM_SHORT;
					}
					else
					{
						buttonText.Text = Strings.MENU_UPGRADE;
					}
				}
				else
				{
					buttonText.Text = Strings.MENU_BUY;
				}

				buttonText.transform.position = buttonOrange.transform.position + new Vector3(0,0,-0.5f);
				break;
			}
		}
		if (!isMounted)
		{
			// The quantity is read from SaveKey.ITEM_QUANTITY_PREFIX followed by the template's
			// sName.
			if (Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + template.sName) > 0)
			{
				buttonBlue.transform.position = new Vector3(buttonBlue.transform.position.x, buttonBlue.transform.position.y, this.transform.position.z);
				buttonOrange.transform.position = new Vector3(buttonOrange.transform.position.x, buttonOrange.transform.position.y, 5000);
				buttonGreen.transform.position = new Vector3(buttonGreen.transform.position.x, buttonGreen.transform.position.y, 5000);
		
				buttonText.Text = Strings.MENU_SELECT_ITEM_SHORT;
				buttonText.transform.position = buttonBlue.transform.position + new Vector3(0,0,-0.5f);
			}
			else
			{
				buttonGreen.transform.position = new Vector3(buttonGreen.transform.position.x, buttonGreen.transform.position.y, this.transform.position.z);
				buttonBlue.transform.position = new Vector3(buttonBlue.transform.position.x, buttonBlue.transform.position.y, 5000);
				buttonOrange.transform.position = new Vector3(buttonOrange.transform.position.x, buttonOrange.transform.position.y, 5000);
			
				buttonText.Text = Strings.MENU_BUY;
				buttonText.transform.position = buttonGreen.transform.position + new Vector3(0,0,-0.5f);
			}
		}
	}
	
	public void ButtonPress()
	{
		InGameStoreManager.instance.PlayClickSound();
		template.BuyProduct();
	}
	
}
