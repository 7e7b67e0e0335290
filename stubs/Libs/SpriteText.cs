// Stand-in for the EZ GUI text label (SpriteText): keeps the text, the font and the layout settings the scripts set.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public string text = "";
	public float maxWidth;
	public bool maxWdthInPixelsActivated;
	public bool pixelPerfect;
	public TextAsset font;
	public Material fontMaterial;

	// Text and text are one value.
	public string Text
	{
		get { return this.text; }
		set { this.text = value; }
	}

	public void SetFont(TextAsset newFont, Material newMaterial)
	{
		this.font = newFont;
		this.fontMaterial = newMaterial;
	}
}
