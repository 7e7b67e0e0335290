/*
 * Once, at Start, applies the iPad texture when the screen is wider than 1000 pixels and the
 * iPhone texture otherwise, then sizes the sprite to that texture's pixel width and height and
 * removes this component.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour 
{
	public Texture iPhoneTexture;
	public Texture iPadTexture;
	
	private Texture actualTexture;
	private Renderer myRenderer;
	private SimpleSprite sprite; 
	
	private void Start()
	{
		sprite = gameObject.GetComponent<SimpleSprite>();
		
		myRenderer = renderer;
		
		if(Screen.width > 1000)
		{
			actualTexture = iPadTexture;
		}
		else
		{
			actualTexture = iPhoneTexture;
		}
		
		myRenderer.material.SetTexture("_MainTex", actualTexture);
		sprite.pixelPerfect = true;
		sprite.Setup(1f, 1f, Vector2.zero, new Vector2(actualTexture.width, actualTexture.height));
		
		Destroy(this);
	}
}
