/*
 * Reads the match's red-side losses from the AIStats object and adds each count above zero to its
 * game-service event.
 */
using UnityEngine;
using Prime31;

/// <summary>
/// Reports the match's enemy losses to the game service as event increments.
/// </summary>
[System.Serializable]
public class PostMatch
{
	public const string EVENT_MINIONS_KILLED = "event_minions_killed";
	public const string EVENT_TOWERS_DESTROYED = "event_towers_destroyed";
	public const string EVENT_HEROES_KILLED = "event_heroes_killed";

	public void CheckAchievements()
	{
		AIStats aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();

		Report(EVENT_MINIONS_KILLED, aiStats.GetMatchDeadRedMinion());
		Report(EVENT_TOWERS_DESTROYED, aiStats.GetMatchDeadRedTower());
		Report(EVENT_HEROES_KILLED, aiStats.GetMatchDeadRedHero());
	}

	void Report(string eventId, int count)
	{
		// Zero and negative counts send no increment, so a match without kills reports nothing.
		if (count <= 0)
			return;

		PlayGameServices.incrementEvent(eventId, count);
	}
}
