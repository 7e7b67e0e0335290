using UnityEngine;

/// <summary>
/// Registers the scenes with the level loader under their names.
/// </summary>
public static class Scenes
{
	public const string SPLASH = "Splash";

	public static void Register()
	{
		Host.RegisterScene(SPLASH, () => { SplashScene.Build(); Decor.Splash(); });
		Host.RegisterScene(Constants.LEVEL_MENU, () => { MenuScene.Build(); Decor.Menu(); });
		Host.RegisterScene(Constants.LEVEL_INITIAL_SCENE, MatchScene.Build);
	}
}
