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
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void HideButtons()
	{
		for (int i = 0; i < this.buttons.Length; i++)
			this.buttons[i].SetActive(false);
	}
}
