using UnityEngine;

/// <summary>
/// A pop-up window with a title and a text. It stays active (scripts Find it) and is shown by
/// moving it to shownZ in front of the camera, hidden by moving it to hiddenZ.
/// </summary>
public class PopUpFrame : MonoBehaviour
{
	public SpriteText title;
	public SpriteText text;
	// The button row that CreatePopUpButtons scales.
	public Transform buttons;

	public float shownZ = -190f;
	public float hiddenZ = -2000f;

	public void CreatePopUp(string title, string text, float width)
	{
		this.title.Text = title;
		this.text.Text = text;
		this.text.maxWidth = width;
	}

	public void CreatePopUpButtons(string title, string text, float width, float scale)
	{
		this.CreatePopUp(title, text, width);
		this.buttons.localScale = new Vector3(scale, scale, 1f);
	}

	public void OnSelect()
	{
		Debug.Log("PopUp: " + this.text.Text);
		this.MoveTo(this.shownZ);
	}

	public void OnDismiss()
	{
		this.MoveTo(this.hiddenZ);
	}

	private void MoveTo(float z)
	{
		Vector3 position = this.transform.position;
		position.z = z;
		this.transform.position = position;
	}
}
