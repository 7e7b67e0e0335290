using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the console driver does, on a fresh preferences file, one test at a time
/// (the engine and the game keep static state).
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", this.prefsFile);
		Host.Output = null;
		IAP.TestCatalogue.Clear();
		IAP.TestPurchaseSucceeds = false;
		IAP.TestAlreadyOwned = false;
		IAP.androidPurchasedItems.Clear();
		Heyzap.HZVideoAd.TestAdAvailable = false;
		Heyzap.HZInterstitialAd.TestAdAvailable = false;
		DateTimeBinding.instance.showMessage = false;
		Prime31.Etcetera.CanSendMail = true;
		Prime31.PlayGameServices.signOut();
		Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
		StringsEN.LoadLanguage();
		Scenes.Register();
		Host.Reset();
	}

	/// <summary>
	/// A new launch of the program: everything goes, the saved preferences stay.
	/// </summary>
	protected void Launch()
	{
		Host.Reset();
		Host.StartScene(Scenes.SPLASH);
		Host.Frame();
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines)
			Program.Run(line);
	}

	protected static GameObject Find(string path)
	{
		return Program.Find(path);
	}

	protected static T Get<T>(string path) where T : Component
	{
		return Program.Find(path).GetComponent<T>();
	}

	protected static bool Logged(string text)
	{
		return Host.Log.Any(l => l.Contains(text));
	}

	protected static void NoErrors()
	{
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
	}

	public void Dispose()
	{
		Host.Reset();
		File.Delete(this.prefsFile);
	}
}
