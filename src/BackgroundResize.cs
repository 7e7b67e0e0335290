/*
 * At Start, scales the object so that its sprite, or a UIButton if there is no sprite, fills the
 * screen in the chosen mode. Each scale is screen pixels divided by the element's size, so a
 * 480-pixel-wide sprite on a 960-pixel screen gets a scale of 2. Only the sprite path handles
 * upper-left alignment, which also anchors the sprite and positions it on screen.
 */
using UnityEngine;

public class BackgroundResize : MonoBehaviour
{
	public RESIZE_KIND resizeKind;

	private EZScreenPlacement ezScreen;

	private SimpleSprite mySprite;
	private Transform myTransform;

	void Start()
	{
		if (gameObject.GetComponent<SimpleSprite>() != null)
		{
			mySprite = gameObject.GetComponent<SimpleSprite>();
			myTransform = transform;

			switch(resizeKind)
			{
				case RESIZE_KIND.UPPER_LEFT_ALIGN:
					//Scale the background according to the screen width
					myTransform.localScale = new Vector3(Screen.width/mySprite.pixelDimensions.x, Screen.width/mySprite.pixelDimensions.x, 1);

					//Set Anchor into upper left corner
					mySprite.SetAnchor(SpriteRoot.ANCHOR_METHOD.UPPER_LEFT);

					//add EZScreenPlacement and align the background
					ezScreen = gameObject.AddComponent<EZScreenPlacement>();
					// A zero offset from the left and top edges puts the upper-left anchor in the
					// screen corner.
					ezScreen.relativeTo.horizontal = EZScreenPlacement.HORIZONTAL_ALIGN.SCREEN_LEFT;
					ezScreen.relativeTo.vertical = EZScreenPlacement.VERTICAL_ALIGN.SCREEN_TOP;
					ezScreen.screenPos = new Vector3(0, 0, 0);
					ezScreen.ignoreZ = true;
					ezScreen.alwaysRecursive = false;
					ezScreen.PositionOnScreen();

				break;

				case RESIZE_KIND.STRECH_FROM_CENTER:
					// Width drives both axes, which keeps the sprite's aspect ratio.
					myTransform.localScale = new Vector3(Screen.width/mySprite.pixelDimensions.x, Screen.width/mySprite.pixelDimensions.x, 1);
				break;

				case RESIZE_KIND.STRECH_TO_SCREEN:
					// Each axis is scaled on its own, so the aspect ratio can change.
					myTransform.localScale = new Vector3(Screen.width/mySprite.pixelDimensions.x, Screen.height/mySprite.pixelDimensions.y, 1);
				break;
			}

		}
		else
		{//UIButtons does not have sprite, then resize to uibutton's width and height

			UIButton myButton = GetComponent<UIButton>();

			if (myButton == null)
				return;

			// There is no upper-left case here, so a button in that mode keeps its scale.
			switch(resizeKind)
			{
				case RESIZE_KIND.STRECH_FROM_CENTER:
					transform.localScale = new Vector3(Screen.width/myButton.width, Screen.width/myButton.width, 1);
				break;
				
				case RESIZE_KIND.STRECH_TO_SCREEN:
					transform.localScale = new Vector3(Screen.width/myButton.width, Screen.height/myButton.height, 1);
				break;
			}
		}
	}

	public enum RESIZE_KIND
	{
		UPPER_LEFT_ALIGN,
		STRECH_FROM_CENTER,
		STRECH_TO_SCREEN
	}
}
