/*
 * Shows the end-of-match victory or defeat panel, fades it in and then brings in the Next button.
 * Panels and button are hidden by pushing them to z -2000 and shown by setting z to 0, and Start
 * and Dismiss hide all three. SetAlpha, run as a coroutine, fades the chosen panel and then starts
 * BringButton, and the two share alphaTimerCount as their clock.
 */
using UnityEngine;
using System.Collections;

public class EndGameEffect : MonoBehaviour 
{
	public Transform victoryTransform;
	public Transform defeatTransform;
	public Renderer defeatBackground;
	public Renderer defeatText;
	public Renderer victoryBackground;
	public Renderer victoryText;
	public SpriteText nextText;
	
	public Transform buttonTransform;

	private float alphaTimerCount = 0;
	private float alphaTimer = 2;
	
	private bool colorSet = false;
	
	private Material backgroundMaterial;
	private Material backgroundTextMaterial;
	
	private Color newColor;
	
	private void Start()
	{
		nextText.Text = Strings.MULTIPLAYER_POST_MATCH_NEXT;
		
		Dismiss();
	}
	
	public IEnumerator SetAlpha(bool victory, float deltaTime)
	{
		if(!colorSet)
		{
			if(victory)
			{
				victoryTransform.localPosition = new Vector3(victoryTransform.localPosition.x, victoryTransform.localPosition.y, 0);
				backgroundMaterial = victoryBackground.material;
				backgroundTextMaterial = victoryText.material;
			}
			else
			{
				defeatTransform.localPosition = new Vector3(defeatTransform.localPosition.x, defeatTransform.localPosition.y, 0);
				backgroundMaterial = defeatBackground.material;
				backgroundTextMaterial = defeatText.material;
			}
			
			newColor = backgroundMaterial.color;
			
			colorSet = true;
		}
		
		// The counter advances by the deltaTime passed in, not the frame's own, so with 0.02 the
		// fade takes 100 frames whatever the frame rate, while alpha climbs from 0 toward 1 over
		// alphaTimer, 2 units.
		while(alphaTimerCount < alphaTimer)
		{
			newColor.a = alphaTimerCount/alphaTimer;
			
			backgroundMaterial.SetColor("_Color", newColor);
			backgroundTextMaterial.SetColor("_Color", newColor);
			
			alphaTimerCount += deltaTime;
			
			yield return null;
		}
		
		// Resetting here makes BringButton's half-unit wait start from zero, and clearing colorSet
		// lets the next call pick a panel again.
		alphaTimerCount = 0;
		colorSet = false;
		
		newColor.a = 1;
		backgroundMaterial.SetColor("_Color", newColor);
		backgroundTextMaterial.SetColor("_Color", newColor);
		
		StartCoroutine(BringButton(deltaTime));
	}
	
	private IEnumerator BringButton(float deltaTime)
	{
		while(alphaTimerCount < 0.5f)
		{
			alphaTimerCount += deltaTime;
			
			yield return null;
		}
		
		buttonTransform.localPosition = new Vector3(buttonTransform.localPosition.x, buttonTransform.localPosition.y, 0);
	}
	
	public void Dismiss()
	{
		buttonTransform.localPosition = new Vector3(buttonTransform.localPosition.x, buttonTransform.localPosition.y, -2000);
		victoryTransform.localPosition = new Vector3(victoryTransform.localPosition.x, victoryTransform.localPosition.y, -2000);
		defeatTransform.localPosition = new Vector3(defeatTransform.localPosition.x, defeatTransform.localPosition.y, -2000);
	}
}
