using UnityEngine;

/// <summary>
/// A map card of the map list, placed in the scene. Its UIButton calls OnTap, which sends
/// OnSelectMap(attributes) to SetUpMatchManager. image and secondaryObjectives are the parts the
/// interface tutorial highlights.
/// </summary>
public class MapSelectionTemplate : MonoBehaviour
{
	public MapsAttributesController attributes;
	public GUIButtonState selectButton;
	public SimpleSprite image;
	public SimpleSprite secondaryObjectives;
	public SpriteText nameText;
	public SpriteText objectivesText;

	void Awake()
	{
		this.attributes.card = this;
	}

	void Start()
	{
		this.nameText.Text = this.attributes.stageName;
		this.objectivesText.Text = this.attributes.secondaryDescription1 + "\n" + this.attributes.secondaryDescription2;
	}

	public MapsAttributesController GetAttributes()
	{
		return this.attributes;
	}

	private void OnTap()
	{
		GameObject.Find("SetUpMatchManager").SendMessage("OnSelectMap", this.attributes);
	}
}
