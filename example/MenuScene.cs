using UnityEngine;

/// <summary>
/// The menu scene: main menu, options, store and match setup.
/// </summary>
public static partial class MenuScene
{
	public static void Build()
	{
	}
}
