using UnityEngine;

/// <summary>
/// The player's heroes and which one is under control.
/// </summary>
public class InputController : MonoBehaviour
{
	public static InputController instance;

	public AttributesController[] myHeroes;
	public int curIndexHero;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}
}
