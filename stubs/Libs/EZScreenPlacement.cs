// Stand-in for the EZ GUI screen placement (EZScreenPlacement): puts the object at a screen point for a pixel-perfect camera centred on the origin.
using System;
using UnityEngine;

public class EZScreenPlacement : MonoBehaviour
{
	public enum HORIZONTAL_ALIGN { NONE, SCREEN_LEFT, SCREEN_RIGHT, SCREEN_CENTER }
	public enum VERTICAL_ALIGN { NONE, SCREEN_TOP, SCREEN_BOTTOM, SCREEN_CENTER }

	[Serializable]
	public class RelativeTo
	{
		public HORIZONTAL_ALIGN horizontal = HORIZONTAL_ALIGN.SCREEN_LEFT;
		public VERTICAL_ALIGN vertical = VERTICAL_ALIGN.SCREEN_TOP;
	}

	public RelativeTo relativeTo = new RelativeTo();
	// Pixels from the chosen edges, x to the right and y downwards.
	public Vector3 screenPos;
	public bool ignoreZ;
	public bool alwaysRecursive = true;

	private void Start()
	{
		this.PositionOnScreen();
	}

	public void PositionOnScreen()
	{
		Vector3 pos = this.transform.position;
		float w = Screen.width;
		float h = Screen.height;
		switch (this.relativeTo.horizontal)
		{
			case HORIZONTAL_ALIGN.SCREEN_LEFT: pos.x = -w / 2 + this.screenPos.x; break;
			case HORIZONTAL_ALIGN.SCREEN_RIGHT: pos.x = w / 2 + this.screenPos.x; break;
			case HORIZONTAL_ALIGN.SCREEN_CENTER: pos.x = this.screenPos.x; break;
		}
		switch (this.relativeTo.vertical)
		{
			case VERTICAL_ALIGN.SCREEN_TOP: pos.y = h / 2 - this.screenPos.y; break;
			case VERTICAL_ALIGN.SCREEN_BOTTOM: pos.y = -h / 2 - this.screenPos.y; break;
			case VERTICAL_ALIGN.SCREEN_CENTER: pos.y = -this.screenPos.y; break;
		}
		if (!this.ignoreZ)
		{
			pos.z = this.screenPos.z;
		}
		this.transform.position = pos;
	}
}
