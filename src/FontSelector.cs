/*
 * One LateUpdate after the first, has FontManager set each label's font for fontStyle, resets its
 * world scale to 1 and removes itself, or removes itself at once without a FontManager.
 */
using UnityEngine;

public class FontSelector : MonoBehaviour
{
	public SpriteText[] Label;
	public FONT_STYLE fontStyle;
	public enum FONT_STYLE {DESCRIPTION = 0, TITLE = 1, POPUP = 2, POPUP_TITLE = 3, ACHIEVEMENT = 4, LOADING = 5, FEEDBACK = 6, BUTTON = 7};
	
	private SpriteText spriteText;
	private Transform myTransform;
	private Transform myParent;
	private int delay;
	
	private void LateUpdate()
	{
		if(FontManager.instance == null)
		{
			Destroy(this);
			return;
		}
		
		if(delay == 0)
		{
			delay++;
			return;
		}
		
		for(int i = 0; i < Label.Length; i++)
		{
			if(Label[i] != null)
			{
				bool deactivated = false;
				// Inactive labels are switched on for the change and off again after it.
				if(!Label[i].gameObject.activeInHierarchy)
				{
					Label[i].gameObject.SetActive(true);
					deactivated = true;
				}
				
				myTransform = Label[i].transform; 
				myParent = myTransform.parent;
				Label[i].pixelPerfect = true;
				
				// Below 640 pixels high maxWidth is scaled by height/640, so 300 at 480 becomes
				// 225, and the flag is cleared so it shrinks only once.
				if(Screen.height < 640.0f && Label[i].maxWdthInPixelsActivated)
				{
					Label[i].maxWidth = (Label[i].maxWidth * Screen.height) / 640;
					Label[i].maxWdthInPixelsActivated = false;
				}
			   	
			   	FontManager.instance.SwitchFont(Label[i], fontStyle);
				
				myTransform.parent = null;
				myTransform.localScale = new Vector3(1, 1, 1);
				myTransform.parent = myParent;
				
				if(deactivated)
				{
					Label[i].gameObject.SetActive(false);
				}
			}
		}
		
		Destroy(this);
	}
}
