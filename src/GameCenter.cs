using UnityEngine;
using Prime31;

/// <summary>
/// Opens the game service's leaderboards and achievements screens.
/// </summary>
public class GameCenter : MonoBehaviour
{
	public static GameCenter instance;

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void GetLeaderBoards()
	{
		PlayGameServices.showLeaderboards();
	}

	public void GetAchievements()
	{
		PlayGameServices.showAchievements();
	}
}
