using UnityEngine;

/// <summary>
/// A hero's skill buttons; the cancel button shows while a skill is being aimed.
/// </summary>
public class SkillController : MonoBehaviour
{
	public GameObject cancelButton;

	public void ForceHideCancel()
	{
		this.cancelButton.SetActive(false);
	}
}
