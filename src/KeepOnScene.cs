using UnityEngine;

/// <summary>
/// Keeps its object through scene loads; only the first one is kept.
/// </summary>
public class KeepOnScene : MonoBehaviour
{
	public static KeepOnScene instance;

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (instance != this)
		{
			Destroy(gameObject);
		}
	}
}
