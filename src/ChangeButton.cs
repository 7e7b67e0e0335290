/*
 * At Start, points this object's UIButton at the Android method name and destroys every object in
 * IphoneButtonSprites.
 */
using UnityEngine;

public class ChangeButton : MonoBehaviour 
{
	public GameObject[] IphoneButtonSprites;
	public string MethodToInvokeIphone;
	
	public GameObject[] AndroidButtonSprites;
	public string MethodToInvokeAndroid;
	
	private void Start()
	{
		gameObject.GetComponent<UIButton>().methodToInvoke = MethodToInvokeAndroid;
		
		foreach(GameObject go in IphoneButtonSprites)
		{
			Destroy(go);
		}
	}
}
