/*
 * Once, on its second LateUpdate, sets each label in Label to one of three fonts by screen height,
 * logs which object ran, and removes itself. Heights of 480 or more take the HD font, 320 to 479
 * the WVGA font, and lower heights the standard one.
 */
using UnityEngine;

/// <summary>
/// This script Will be applied to all objectss with textMesh components and properly change the fonts accordingly to the available size gameScreen.
/// It should be attached to an text mesh.
/// </summary>
[AddComponentMenu("EZ GUI/Melrolia/Font Resolution Manager")]
public class FontResolutionManager : MonoBehaviour
{
	public SpriteText[] Label;
	
	//for different resolutions
	public Material standardFontMaterial;
	public TextAsset standardFontAsset;
	public Material wvgaFontMaterial;
	public TextAsset wvgaFontAsset;
	public Material hDFontMaterial;
	public TextAsset hDFontAsset;
	
	private int delay;
	private Transform myTransform;
	private Transform myParent;
	
	private void LateUpdate()
	{
		// The first LateUpdate only counts, so the font change waits one frame.
		if(delay == 0)
		{
			delay++;
			return;
		}
		
		if(gameObject.transform.parent != null && gameObject.transform.parent.parent != null)
		{
			Debug.Log(gameObject.name + ": " + gameObject.transform.parent.parent.name);
		}
		else if(gameObject.transform.parent != null)
		{
			Debug.Log(gameObject.name + ": " + gameObject.transform.parent.name);
		}
		else
		{
			Debug.Log(gameObject.name);
		}
		
		for(int i = 0; i < Label.Length; i++)
		{
			if(Label[i] != null)
			{
				myTransform = Label[i].transform; 
				myParent = myTransform.parent;
				Label[i].pixelPerfect = true;
			 	
				if(Screen.height >= 480)
				{
				 	Label[i].SetFont(hDFontAsset, hDFontMaterial);
				}
				else if(Screen.height >= 320)
				{
				 	Label[i].SetFont(wvgaFontAsset, wvgaFontMaterial);
					// A WVGA asset with verdana in its name is lifted 0.7 units, while the
					// standard font is always lifted 0.2.
					if(wvgaFontAsset.name.Contains("verdana"))
						myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y + 0.7f, myTransform.localPosition.z);
				}
			   	else
			   	{
				 	Label[i].SetFont(standardFontAsset, standardFontMaterial);
					myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y + 0.2f, myTransform.localPosition.z);
			   	}
			   	
			   	
			   	// Unparenting, setting scale 1 and reparenting leaves the label's world scale at
			   	// 1, since setting parent keeps world scale.
			   	myTransform.parent = null;
			   	myTransform.localScale = new Vector3(1, 1, 1);
			   	myTransform.parent = myParent;
			}
		}
		
		Destroy(this);
	}
}
