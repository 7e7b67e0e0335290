using UnityEngine;
using System.Collections;

/// <summary>
/// Fades a black screen in, sends the method to the target, and fades it out again. Input is
/// blocked while it fades, on real time so that a pause can't stop it; it survives loads.
/// </summary>
public class SceneTransitionEffect : MonoBehaviour
{
	public static SceneTransitionEffect instance;

	// Active while input is blocked.
	public GameObject blockInput;
	// The black screen whose material alpha fades.
	public Renderer blackScreen;
	public float fadeTime = 0.5f;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void FadeToBlack(GameObject target, string method)
	{
		this.blockInput.SetActive(true);
		StartCoroutine(this.Fade(target, method));
	}

	private IEnumerator Fade(GameObject target, string method)
	{
		for (float t = 0f; t < this.fadeTime; t += Time.unscaledDeltaTime)
		{
			this.SetAlpha(t / this.fadeTime);
			yield return null;
		}
		this.SetAlpha(1f);
		target.SendMessage(method);

		for (float t = 0f; t < this.fadeTime; t += Time.unscaledDeltaTime)
		{
			this.SetAlpha(1f - t / this.fadeTime);
			yield return null;
		}
		this.SetAlpha(0f);
		this.blockInput.SetActive(false);
		// BackButtonManager starts disabled until the first fade-in ends.
		if (BackButtonManager.instance != null)
			BackButtonManager.instance.enabled = true;
	}

	private void SetAlpha(float alpha)
	{
		this.blackScreen.material.color = new Color(0f, 0f, 0f, alpha);
	}
}
