using UnityEngine;

/// <summary>
/// The in-match item store: its click sound, and its buttons brought up to date when it starts.
/// </summary>
public class InGameStoreManager : MonoBehaviour
{
	public static InGameStoreManager instance;

	public AudioClip audioClick;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		foreach (InGameItemStoreButton button in GetComponentsInChildren<InGameItemStoreButton>())
			button.UpdateButton();
	}

	void OnDestroy()
	{
		instance = null;
	}

	public void PlayClickSound()
	{
		AudioManager.instance.Play(this.audioClick);
	}
}
