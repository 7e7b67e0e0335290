/*
 * Runs a step-by-step interface tutorial as a single active instance. Each Show method sets a pass
 * counter, opens the popup with a text, and places a fading mask over a widget. NextPass raises a
 * flag and advances the counter; FixedUpdate consumes the flag, showing the second map step for
 * pass 1 and ending the tutorial for any other pass. SetMaskSize must run before any highlight,
 * since highlighting divides by the mask size and writes to maskMaterial.
 */
using System;
using UnityEngine;
using Stats;

public class InterfaceTutorial : MonoBehaviour
{
	private const int TUTORIAL_MAP_PASS = 1;

	private const int TUTORIAL_HEROES_PASS = 3;

	public AudioClip audioClick;

	public AudioClip audioBack;

	public Transform interfaceHighLights;

	public PopUpFrame tutorialPopUp;

	public UIScrollList mapScrollList;

	private MapSelectionTemplate map1;

	public SimpleSprite heroesHud;

	public UIButton skillHud;

	public UIButton itemHud;

	public static InterfaceTutorial instance;

	/// <summary>
	/// Set by NextPass and consumed once by the next FixedUpdate.
	/// </summary>
	private bool doNextPass;

	private int currPass;

	/// <summary>
	/// Offscreen spot where HideHighlights parks the mask; the mask object stays active.
	/// </summary>
	private Vector3 disposePosition;

	private Material maskMaterial;

	private Color maskColor;

	/// <summary>
	/// Mask reference size, copied from itemHud; highlight scale is target size divided by this.
	/// </summary>
	private float maskWidth;

	private float maskHeight;

	private Vector2 maskSize;

	private float maskAlpha;

	private bool maskActive;

	public bool showingTutorial;

	public void PlayClickSound()
	{
		AudioManager.instance.Play(this.audioClick);
	}

	public void PlayBackSound()
	{
		AudioManager.instance.Play(this.audioBack);
	}

	private void OnDestroy()
	{
		// Clears only its own registration, so a destroyed duplicate leaves the live instance in
		// place.
		if (InterfaceTutorial.instance == this)
		{
			InterfaceTutorial.instance = null;
		}
	}

	private void Start()
	{
		// The first instance wins; later ones destroy their object and skip setup.
		if (InterfaceTutorial.instance == null)
		{
			InterfaceTutorial.instance = this;
		}
		else
		{
			UnityEngine.Object.Destroy(this.gameObject);
			return;
		}
		this.currPass = 0;
		this.doNextPass = false;
		this.map1 = this.mapScrollList.GetItem(0).gameObject.GetComponent<MapSelectionTemplate>();
		this.interfaceHighLights.gameObject.SetActive(false);
		this.disposePosition = new Vector3(0f, -20000f, 0f);
		// Highlighting before this delayed call runs would use zero sizes and no material.
		base.Invoke("SetMaskSize", 0.13f);
	}

	public void SetMaskSize()
	{
		this.maskWidth = this.itemHud.width;
		this.maskHeight = this.itemHud.height;
		// Renderer.material returns this renderer's own material instance, so alpha changes affect
		// only this mask.
		this.maskMaterial = this.interfaceHighLights.GetChild(0).renderer.material;
		// White, so later fades change alpha only.
		this.maskColor = Color.white;
	}

	public void ShowMapTutorial()
	{
		PlayEvents.IncrementTutorialEvent(10);
		this.currPass = 0;
		this.PopUp(Strings.TUTO_INTERFACE_MAP1);
		this.tutorialPopUp.OnSelect();
		this.HighlightInterfaceObject(this.map1.image);
		this.showingTutorial = true;
	}

	public void ShowHeroesTutorial()
	{
		PlayEvents.IncrementTutorialEvent(11);
		// One NextPass gives 3, which FixedUpdate's switch sends to the dismiss branch.
		this.currPass = 2;
		this.PopUp(Strings.TUTO_INTERFACE_HEROES1);
		this.tutorialPopUp.OnSelect();
		// Passing false keeps full size even below 600 pixels of screen height.
		this.HighlightInterfaceObject(this.heroesHud, false);
		this.showingTutorial = true;
	}

	public void ShowSkillsTutorial()
	{
		// Leaves currPass unchanged, so the next NextPass follows whatever sequence was running.
		this.HideHighlights();
		this.PopUp(Strings.TUTO_INTERFACE_HEROES2);
		this.tutorialPopUp.OnSelect();
		this.HighlightInterfaceObject(this.skillHud);
		this.showingTutorial = true;
	}

	public void ShowItemTutorial()
	{
		PlayEvents.IncrementTutorialEvent(12);
		this.currPass = 3;
		this.PopUp(Strings.TUTO_INTERFACE_ITEM1);
		this.tutorialPopUp.OnSelect();
		this.HighlightInterfaceObject(this.itemHud);
		this.showingTutorial = true;
	}

	private void NextPass()
	{
		// Clicks with no tutorial showing are ignored; the actual step change waits for
		// FixedUpdate.
		if (this.showingTutorial)
		{
			this.PlayClickSound();
			this.doNextPass = true;
			this.currPass++;
		}
	}

	public void PopUp(string text)
	{
		// The factor is 2 below 360 pixels of height: a 640x320 screen gets a width of 0.85*2*640
		// = 1088.
		int widthFactor = 1 + ((Screen.height >= 360) ? 0 : 1);
		// Up to 800 pixels of height gives 0.5, 801–1080 gives 2.5, and above 1080 gives 7.5.
		float buttonScale = 0.5f;
		if (Screen.height > 1080)
		{
			buttonScale = 7.5f;
		}
		else if (Screen.height > 800)
		{
			buttonScale = 2.5f;
		}
		this.tutorialPopUp.CreatePopUpButtons(string.Empty, text, 0.85f * (widthFactor * Screen.width), buttonScale);
	}

	public void FixedUpdate()
	{
		if (this.doNextPass)
		{
			switch (this.currPass)
			{
			case TUTORIAL_MAP_PASS:
				this.HideHighlights();
				this.PopUp(Strings.TUTO_INTERFACE_MAP2);
				this.HighlightInterfaceObject(this.map1.secondaryObjectives);
				break;
			// Any pass except 1 ends the tutorial, so each sequence stops after its last NextPass.
			default:
				this.tutorialPopUp.OnDismiss();
				this.HideHighlights();
				this.showingTutorial = false;
				break;
			}
			this.doNextPass = false;
		}
		if (this.maskActive)
		{
			// Each tick moves alpha 2*dt of the remaining gap toward 0.8; with dt 0.02, alpha goes
			// from 0 to 0.032.
			this.maskAlpha = Mathf.Lerp(this.maskAlpha, 0.8f, 2f * Time.smoothDeltaTime);
			this.maskColor.a = this.maskAlpha;
			this.maskMaterial.color = this.maskColor;
		}
	}

	public void HighlightInterfaceObject(UIButton target)
	{
		this.interfaceHighLights.gameObject.SetActive(true);
		// Below 600 pixels of height the scale is halved: a 200-wide target over a 100-wide mask
		// gets 1, not 2.
		if (Screen.height < 600)
		{
			this.maskSize.x = target.width / (this.maskWidth * 2f);
			this.maskSize.y = target.height / (this.maskHeight * 2f);
		}
		else
		{
			this.maskSize.x = target.width / this.maskWidth;
			this.maskSize.y = target.height / this.maskHeight;
		}
		// A fixed depth of -170 is used whatever the target's depth is.
		this.interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170f);
		this.interfaceHighLights.localScale = this.maskSize;
		// Parenting after placement keeps the world position and makes the mask follow the target.
		this.interfaceHighLights.parent = target.transform;
		// Starts transparent, so each highlight fades in again.
		this.maskAlpha = 0f;
		this.maskColor.a = this.maskAlpha;
		this.maskMaterial.color = this.maskColor;
		this.maskActive = true;
	}

	public void HighlightInterfaceObject(SimpleSprite target)
	{
		this.interfaceHighLights.gameObject.SetActive(true);
		if (Screen.height < 600)
		{
			this.maskSize.x = target.width / (this.maskWidth * 2f);
			this.maskSize.y = target.height / (this.maskHeight * 2f);
		}
		else
		{
			this.maskSize.x = target.width / this.maskWidth;
			this.maskSize.y = target.height / this.maskHeight;
		}
		this.interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170f);
		this.interfaceHighLights.localScale = this.maskSize;
		this.interfaceHighLights.parent = target.transform;
		this.maskAlpha = 0f;
		this.maskColor.a = this.maskAlpha;
		this.maskMaterial.color = this.maskColor;
		this.maskActive = true;
	}

	/// <summary>
	/// When rescale is false, small screens skip the halving.
	/// </summary>
	public void HighlightInterfaceObject(SimpleSprite target, bool rescale)
	{
		this.interfaceHighLights.gameObject.SetActive(true);
		if (rescale && Screen.height < 600)
		{
			this.maskSize.x = target.width / (this.maskWidth * 2f);
			this.maskSize.y = target.height / (this.maskHeight * 2f);
		}
		else
		{
			this.maskSize.x = target.width / this.maskWidth;
			this.maskSize.y = target.height / this.maskHeight;
		}
		this.interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170f);
		this.interfaceHighLights.localScale = this.maskSize;
		this.interfaceHighLights.parent = target.transform;
		this.maskAlpha = 0f;
		this.maskColor.a = this.maskAlpha;
		this.maskMaterial.color = this.maskColor;
		this.maskActive = true;
	}

	public void HighlightInterfaceObject(UIButton target, int offsetX, int offsetY)
	{
	}

	public void HideHighlights()
	{
		// Unparents first, so the previous target no longer carries the mask.
		this.interfaceHighLights.parent = null;
		this.interfaceHighLights.position = this.disposePosition;
		this.interfaceHighLights.localScale = Vector3.one;
		this.maskActive = false;
	}

}
