using UnityEngine;

/// <summary>
/// An item of the language pop-up list. Its UIButton invokes SelectLanguage; Options.ChangeLanguage
/// then applies the pick.
/// </summary>
public class LanguageOption : MonoBehaviour
{
	// The order of Options.ChangeLanguage.
	private static readonly Constants.LANGUAGES[] order =
	{
		Constants.LANGUAGES.ENGLISH, Constants.LANGUAGES.PORTUGUESE, Constants.LANGUAGES.RUSSIAN,
		Constants.LANGUAGES.CHINESE, Constants.LANGUAGES.SPANISH, Constants.LANGUAGES.FRENCH,
		Constants.LANGUAGES.JAPANESE, Constants.LANGUAGES.GERMAN, Constants.LANGUAGES.KOREAN
	};

	public static int indexOfActiveLanguage;
	// True when the pick differs from the language in use.
	public static bool changedLanguage;

	public int index;

	private void SelectLanguage()
	{
		indexOfActiveLanguage = this.index;
		changedLanguage = order[this.index] != Constants.LANGUAGE;
	}
}
