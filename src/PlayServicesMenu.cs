using UnityEngine;

/// <summary>
/// The game-service buttons of the menu; HideButtons hides them after a sign-out.
/// </summary>
public class PlayServicesMenu : MonoBehaviour
{
	public static PlayServicesMenu instance;

	public GameObject[] buttons;

	void Awake()
	{
		instance = this;
	}

	public void HideButtons()
	{
		for (int i = 0; i < this.buttons.Length; i++)
			this.buttons[i].SetActive(false);
	}
}
