// Stand-in for the EZ GUI sprite base (SpriteRoot) and plain sprite (SimpleSprite): size, anchor, material and texture area.
using UnityEngine;

public abstract class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD { UPPER_LEFT, MIDDLE_CENTER }

	public float width;
	public float height;
	public bool pixelPerfect;
	public Vector2 pixelDimensions;
	public Vector2 lowerLeftPixel;
	public ANCHOR_METHOD anchor = ANCHOR_METHOD.MIDDLE_CENTER;
	public Material material;

	public void SetAnchor(ANCHOR_METHOD a)
	{
		this.anchor = a;
	}

	public void Setup(float w, float h, Vector2 lowerleftPixel, Vector2 pixeldimensions)
	{
		this.width = w;
		this.height = h;
		this.lowerLeftPixel = lowerleftPixel;
		this.SetPixelDimensions(pixeldimensions);
	}

	public void SetMaterial(Material mat)
	{
		this.material = mat;
		if (this.renderer != null)
		{
			this.renderer.material = mat;
		}
	}

	// A pixel-perfect sprite is as large as its texture area (one unit a pixel).
	public void SetPixelDimensions(Vector2 size)
	{
		this.pixelDimensions = size;
		if (this.pixelPerfect)
		{
			this.width = size.x;
			this.height = size.y;
		}
	}

	public void SetLowerLeftPixel(Vector2 lowerLeft)
	{
		this.lowerLeftPixel = lowerLeft;
	}
}

public class SimpleSprite : SpriteRoot
{
}
