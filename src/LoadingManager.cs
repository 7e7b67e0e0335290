using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a scene behind a loading screen (the scene starts it inactive); survives loads and hides
/// the screen once the new scene is up.
/// </summary>
public class LoadingManager : MonoBehaviour
{
	public static LoadingManager instance;

	public GameObject loadingScreen;
	public SpriteText loadingText;
	public SpriteText hintText;

	private string level;
	private bool restoreVolume;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// showHint: the loading screen shows the match's hint (a map started from the setup).
	/// restoreVolume: the caller muted the listener for the transition; it is turned up again once
	/// the scene is loaded. fade: load behind a SceneTransitionEffect fade to black.
	/// </summary>
	public void SetLoadingLevel(string level, bool showHint, bool restoreVolume, bool fade)
	{
		this.level = level;
		this.restoreVolume = restoreVolume;
		this.loadingText.Text = Strings.LOADING;
		this.hintText.Text = showHint ? MapInfoLoader.hint : string.Empty;
		this.loadingScreen.SetActive(true);
		Debug.Log("Loading: " + level);

		if (fade)
			SceneTransitionEffect.instance.FadeToBlack(gameObject, "LoadLevel");
		else
			this.LoadLevel();
	}

	private void LoadLevel()
	{
		Application.LoadLevel(this.level);
		StartCoroutine(this.HideWhenLoaded());
	}

	// The load happens at the end of this frame, so the next frame runs in the new scene.
	private IEnumerator HideWhenLoaded()
	{
		yield return null;
		this.loadingScreen.SetActive(false);
		if (this.restoreVolume)
			AudioListener.volume = 1f;
	}
}
