/*
 * Keeps one font provider alive across scene loads and gives each SpriteText the font asset and
 * material for the current language, text style and screen height. Awake keeps the first instance
 * and destroys the GameObject of any later one. SwitchFont first picks a language set, then an
 * array index from the screen height, then the asset and material pair for the style.
 */
using UnityEngine;

/// <summary>
/// This script should be attached to an empty gameObject disposable on the Scene that has a gui camera, this GameObject should be marked as Singleton and not marked as "Destroy when level loads"
/// This script also manages the correct changing of fonts for the GUI
/// </summary>
public class FontManager : MonoBehaviour 
{
	//Language
	public LanguageFonts englishFonts;
	public LanguageFonts portugueseFonts;
	public LanguageFonts russianFonts;
	public LanguageFonts chineseFonts;
	public LanguageFonts japaneseFonts;
	public LanguageFonts koreanFonts;
	
	/// <summary>
	/// Set by the first Awake and read by FontSelector before it calls SwitchFont.
	/// </summary>
	public static FontManager instance;
	private void Awake()
	{
		if(instance == null)
		{	
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
		else
		{
			// A later copy removes its whole GameObject, so the first instance stays the only one.
			Destroy(gameObject);
			return;
		}
	}
	
	public void SwitchFont(SpriteText spriteText, FontSelector.FONT_STYLE fontStyle)
	{
		LanguageFonts actualLanguageFont;
		switch(Constants.LANGUAGE)
		{
			case Constants.LANGUAGES.ENGLISH:
				actualLanguageFont = englishFonts;
			break;
			
			// Spanish, Italian, French and Brazilian all share the Portuguese set.
			case Constants.LANGUAGES.SPANISH:
				actualLanguageFont = portugueseFonts;
			break;
			
			case Constants.LANGUAGES.ITALIAN:
				actualLanguageFont = portugueseFonts;
			break;
			
			case Constants.LANGUAGES.FRENCH:
				actualLanguageFont = portugueseFonts;
			break;
			
			case Constants.LANGUAGES.RUSSIAN:
				actualLanguageFont = russianFonts;
			break;
			
			case Constants.LANGUAGES.CHINESE:
				actualLanguageFont = chineseFonts;
			break;
			
			case Constants.LANGUAGES.JAPANESE:
				actualLanguageFont = japaneseFonts;
			break;
			
			case Constants.LANGUAGES.KOREAN:
				actualLanguageFont = koreanFonts;
			break;
			
			case Constants.LANGUAGES.BRAZILIAN:
				actualLanguageFont = portugueseFonts;
			break;
			
			// Any other language falls back to the English set.
			default:
				actualLanguageFont = englishFonts;
			break;
		}
		
		// 2 is the index for screens under 480 pixels high, since no height test below sets it.
		int arrayIndex = 2;
		
		// Each style runs the same height test and differs only in which LanguageFonts arrays it
		// reads; a style with no case here leaves the font as it was.
		switch (fontStyle) 
		{
			case FontSelector.FONT_STYLE.DESCRIPTION:
				
				// Heights map to indices: 1080 or more gives 3, 800 to 1079 gives 0, 480 to 799
				// gives 1, so a 720-pixel screen uses index 1 and a 320-pixel one index 2.
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
					
				// Asset and material are read at the same index, so each style's pair of arrays
				// needs matching entries at indices 0 through 3 to cover every height.
				spriteText.SetFont (actualLanguageFont.descFontAsset [arrayIndex], actualLanguageFont.descFontMaterial [arrayIndex]);
				
				break;
				
			case FontSelector.FONT_STYLE.TITLE:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.titleFontAsset [arrayIndex], actualLanguageFont.titleFontMaterial [arrayIndex]);
				break; 
			
			case FontSelector.FONT_STYLE.POPUP:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.popUpFontAsset [arrayIndex], actualLanguageFont.popUpFontMaterial [arrayIndex]);
				
				break;
				
			case FontSelector.FONT_STYLE.POPUP_TITLE:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.popUpTitleFontAsset [arrayIndex], actualLanguageFont.popUpTitleFontMaterial [arrayIndex]);
				
				break;
				
			case FontSelector.FONT_STYLE.ACHIEVEMENT:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.achievFontAsset [arrayIndex], actualLanguageFont.achievFontMaterial [arrayIndex]);

				break;
				
			case FontSelector.FONT_STYLE.LOADING:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.loadingFontAsset [arrayIndex], actualLanguageFont.loadingFontMaterial [arrayIndex]);
				break;
				
			case FontSelector.FONT_STYLE.FEEDBACK:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.feedbackFontAsset [arrayIndex], actualLanguageFont.feedbackFontMaterial [arrayIndex]);
				break;
			
			case FontSelector.FONT_STYLE.BUTTON:
				
				if (Screen.height >= 1080)
					arrayIndex = 3;
				else if (Screen.height >= 800)
					arrayIndex = 0;
				else if (Screen.height >= 480)
					arrayIndex = 1;
				
				spriteText.SetFont (actualLanguageFont.buttonFontAsset [arrayIndex], actualLanguageFont.buttonFontMaterial [arrayIndex]);
				
				break;
		}
	}
}
