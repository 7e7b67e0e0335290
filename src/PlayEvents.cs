using Prime31;

/// <summary>
/// Counts tutorial steps, hero uses and map plays as game-service events.
/// </summary>
public static class PlayEvents
{
	private const string TUTORIAL_EVENT = "event_tutorial_";
	private const string HERO_USE_EVENT = "event_hero_use_";
	private const string LEVEL_PLAY_EVENT = "event_level_play_";

	public static void IncrementTutorialEvent(int step)
	{
		PlayGameServices.incrementEvent(TUTORIAL_EVENT + step, 1);
	}

	public static void IncrementHeroUseEvent(string heroName)
	{
		PlayGameServices.incrementEvent(HERO_USE_EVENT + heroName, 1);
	}

	public static void IncrementLevelPlayEvent(int index)
	{
		PlayGameServices.incrementEvent(LEVEL_PLAY_EVENT + index, 1);
	}
}
