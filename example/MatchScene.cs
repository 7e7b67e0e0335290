using UnityEngine;

/// <summary>
/// The match scene (LEVEL_INITIAL_SCENE).
/// </summary>
public static class MatchScene
{
	public static void Build()
	{
	}
}
