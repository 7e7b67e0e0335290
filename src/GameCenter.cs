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
		instance = this;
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
