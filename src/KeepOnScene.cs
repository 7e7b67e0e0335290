using UnityEngine;

/// <summary>
/// Keeps its object through scene loads.
/// </summary>
public class KeepOnScene : MonoBehaviour
{
	public static KeepOnScene instance;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
