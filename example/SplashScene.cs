/*
 * Builds the splash scene in code, after first creating the managers that have no parent: the
 * store, back button, fonts, pop-ups, loading screen and scene transition. The splash gets a black
 * screen, a language group with one button per language, a loading label with a font selector, and
 * a game-service pop-up object. Each language button calls Load plus the language name on the
 * splash, so "BtnEnglish" calls "LoadEnglish". The private helpers build pop-up frames, attach
 * font selectors to labels, and fill a language's font set with blank assets.
 */
using UnityEngine;

/// <summary>
/// The first scene: the splash with its language picker, and the managers that survive loads.
/// </summary>
public static class SplashScene
{
	static readonly string[] languages = { "English", "Portuguese", "Russian", "Chinese", "Spanish", "French", "Japanese", "German", "Korean" };

	public static void Build()
	{
		BuildManagers();

		SplashScreen splash = Make.Add<SplashScreen>("SplashScreen", null);
		GameObject root = splash.gameObject;
		splash.blackScreenMultiLanguage = Make.Sprite("BlackScreenMultiLanguage", root).gameObject;
		splash.multilanguageGroup = Make.Object("MultiLanguageGroup", root);
		foreach (string language in languages)
			Make.Button("Btn" + language, splash.multilanguageGroup, splash, "Load" + language).Text = language;
		splash.loadingText = Make.Label("LoadingText", root);
		splash.loadingTextFontSelector = splash.loadingText.gameObject.AddComponent<FontSelector>();
		splash.loadingTextFontSelector.Label = new SpriteText[] { splash.loadingText };
		splash.loadingTextFontSelector.fontStyle = FontSelector.FONT_STYLE.LOADING;
		splash.loadingTextFontSelector.enabled = false;
		splash.gameCenterPopUp = Make.Object("GameCenterPopUp", root, -2000f);
	}

	static void BuildManagers()
	{
		Make.Add<IAPManager>("IAPManager", null);
		Make.Add<BackButtonManager>("BackButtonManager", null);

		FontManager fonts = Make.Add<FontManager>("FontManager", null);
		// Each language's fonts are blank sets named after a face, made by the Fonts(string)
		// overload below.
		fonts.englishFonts = Fonts("verdana");
		fonts.portugueseFonts = Fonts("verdana_latin");
		fonts.russianFonts = Fonts("arial_ru");
		fonts.chineseFonts = Fonts("simhei");
		fonts.japaneseFonts = Fonts("meiryo");
		fonts.koreanFonts = Fonts("gulim");

		PopUpManager popUps = Make.Add<PopUpManager>("PopUpManager", null);
		// The message frame's OK button calls Dismiss, and the confirmation frame's calls Confirm.
		popUps.messageFrame = Frame("MessagePopUp", popUps, "Dismiss");
		popUps.confirmationFrame = Frame("ConfirmationPopUp", popUps, "Confirm");
		// The confirmation frame also gets a cancel button in its Buttons group that calls
		// Dismiss.
		Make.Button("BtnCancel", popUps.confirmationFrame.buttons.gameObject, popUps, "Dismiss");
		// A null method makes the waiting frame the one frame without an OK button.
		popUps.waitingFrame = Frame("WaitingPopUp", popUps, null);

		LoadingManager loading = Make.Add<LoadingManager>("LoadingManager", null);
		loading.loadingScreen = Make.Sprite("LoadingScreen", loading.gameObject).gameObject;
		loading.loadingText = Make.Label("LoadingText", loading.loadingScreen);
		loading.hintText = Make.Label("HintText", loading.loadingScreen);
		// The loading screen is built and then left inactive.
		loading.loadingScreen.SetActive(false);

		SceneTransitionEffect transition = Make.Add<SceneTransitionEffect>("SceneTransitionEffect", null);
		transition.blackScreen = Make.Sprite("BlackScreen", transition.gameObject);
		transition.blockInput = Make.Object("BlockInput", transition.gameObject);
	}

	static PopUpFrame Frame(string name, PopUpManager manager, string okMethod)
	{
		PopUpFrame frame = Make.Add<PopUpFrame>(name, manager.gameObject);
		// A frame starts at its hiddenZ depth.
		frame.transform.localPosition = new Vector3(0f, 0f, frame.hiddenZ);
		frame.title = Make.Label("Title", frame.gameObject);
		frame.text = Make.Label("Text", frame.gameObject);
		Fonts(frame.title, FontSelector.FONT_STYLE.POPUP_TITLE);
		Fonts(frame.text, FontSelector.FONT_STYLE.POPUP);
		frame.buttons = Make.Object("Buttons", frame.gameObject).transform;
		if (okMethod != null)
			Make.Button("BtnOk", frame.buttons.gameObject, manager, okMethod);
		return frame;
	}

	static void Fonts(SpriteText label, FontSelector.FONT_STYLE style)
	{
		// Unlike the splash's loading label, these selectors are left enabled.
		FontSelector selector = label.gameObject.AddComponent<FontSelector>();
		selector.Label = new SpriteText[] { label };
		selector.fontStyle = style;
	}

	/// <summary>
	/// One language's font set: four sizes for each style, as blank fonts named after the face.
	/// </summary>
	static LanguageFonts Fonts(string face)
	{
		LanguageFonts set = new LanguageFonts();
		foreach (System.Reflection.FieldInfo field in typeof(LanguageFonts).GetFields())
		{
			// The style is the field name with "FontAsset" and "FontMaterial" removed; a field
			// "titleFontAsset" of face "verdana" would give the assets "verdana_title_0" to
			// "verdana_title_3".
			string style = field.Name.Replace("FontAsset", "").Replace("FontMaterial", "");
			if (field.FieldType == typeof(TextAsset[]))
				field.SetValue(set, Make.Array(4, i => new TextAsset(face + "_" + style + "_" + i, "")));
			else
				field.SetValue(set, Make.Array(4, i => new Material()));
		}
		return set;
	}
}
