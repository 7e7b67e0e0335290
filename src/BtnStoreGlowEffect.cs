using UnityEngine;

public class BtnStoreGlowEffect : MonoBehaviour 
{
	public Renderer whiteButton;
	public Renderer glowRenderer;
	public Transform glow;
	
	public float alhpaLimit;
	public float ScaleLimit;
	private float timer = 0;
	public float wholeAnimationTime = 1.5f;
	public float gapTime = 4;
	private bool effectActive = true;
	
	// Use this for initialization
	public void Start ()
	{
		ResetVariables();
	}
	
	/// <summary>
	/// Clears both renderers to fully transparent white and shrinks the glow to half scale, so a
	/// stopped effect leaves nothing visible.
	/// </summary>
	private void ResetVariables()
	{
		timer = 0;
		whiteButton.material.SetColor("_Color", new Color(1,1,1,0));
		glowRenderer.material.SetColor("_Color", new Color(1,1,1,0));
		glow.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}
	
	public void SetEffectActive(bool turnOn)
	{
		effectActive = turnOn;
		
		if(turnOn == false)
		{
			ResetVariables();
			enabled = false;
		}
		else
		{
			// Setting the timer to gapTime skips the waiting gap, so the effect starts at once
			// when turned back on.
			timer = gapTime;
			enabled = true;
		}
	}
	
	void Update()
	{
		if(!effectActive)
			return;
		
		timer += Time.deltaTime;
		
		// After gapTime, alpha rises in the first half of the animation and falls in the second,
		// while the glow grows from half scale to ScaleLimit; then it all starts over.
		if(timer > gapTime + wholeAnimationTime)
		{
			ResetVariables();
		}
		else if(timer > gapTime)
		{
			float step = alhpaLimit * Time.deltaTime / (wholeAnimationTime / 2);
			SetAlpha(timer < gapTime + wholeAnimationTime / 2 ? step : -step);
			glow.localScale = Vector3.one * Mathf.Lerp(0.5f, ScaleLimit, (timer - gapTime) / wholeAnimationTime);
		}
	}
	
	void SetAlpha(float alphaToAdd)
	{
		// The check uses only the white button's alpha; the glow gets the same step even if its
		// own alpha differs.
		if(whiteButton.material.color.a+alphaToAdd >= 0.0f)
		{
			if(whiteButton.material.color.a+alphaToAdd <= 1.0f)
			{
				whiteButton.material.SetColor("_Color", new Color(1,1,1,whiteButton.material.color.a + alphaToAdd));
				glowRenderer.material.SetColor("_Color", new Color(1,1,1,glowRenderer.material.color.a+alphaToAdd));
			}
		}
	}
}
