// Stand-in for the EZ GUI screen placement (EZScreenPlacement): puts the object at a screen point for a pixel-perfect camera centred on the origin.
using System;
using UnityEngine;

public class EZScreenPlacement : MonoBehaviour
{
	// The alignments the project uses.
	public enum HORIZONTAL_ALIGN { SCREEN_LEFT }
	public enum VERTICAL_ALIGN { SCREEN_TOP }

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
		pos.x = -Screen.width / 2f + this.screenPos.x;
		pos.y = Screen.height / 2f - this.screenPos.y;
		if (!this.ignoreZ)
		{
			pos.z = this.screenPos.z;
		}
		this.transform.position = pos;
	}
}
