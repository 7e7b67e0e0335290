using UnityEngine;

/// <summary>
/// The screen and UI helpers of the splash and the menu: labels that take their fonts by screen
/// height and language, backgrounds resized to the screen, textures and buttons picked for the
/// device, the store panel's pack buttons and a toggled news banner. Each scene's own root "Decor".
/// </summary>
public static class Decor
{
	/// <summary>
	/// The fonts change a frame after the splash starts, so `screen W H` first decides them.
	/// </summary>
	public static void Splash()
	{
		GameObject root = Make.Object("Decor", (GameObject)null);

		SpriteText title = Make.Label("Title", root);
		title.transform.localScale = new Vector3(2f, 2f, 1f);
		FontResolutionManager resolution = title.gameObject.AddComponent<FontResolutionManager>();
		resolution.Label = new SpriteText[] { title };
		resolution.hDFontAsset = new TextAsset("verdana_hd", "");
		resolution.hDFontMaterial = new Material();
		resolution.wvgaFontAsset = new TextAsset("verdana_wvga", "");
		resolution.wvgaFontMaterial = new Material();
		resolution.standardFontAsset = new TextAsset("verdana_standard", "");
		resolution.standardFontMaterial = new Material();

		SpriteText caption = Make.Label("Caption", root);
		caption.maxWidth = 300f;
		caption.maxWdthInPixelsActivated = true;
		SpriteText tip = Make.Label("Tip", root);
		tip.gameObject.SetActive(false);
		FontSelector selector = caption.gameObject.AddComponent<FontSelector>();
		selector.Label = new SpriteText[] { caption, tip };
		selector.fontStyle = FontSelector.FONT_STYLE.DESCRIPTION;
	}

	/// <summary>
	/// Sized and placed at the menu's first frame, so `screen W H` before it loads decides them.
	/// </summary>
	public static void Menu()
	{
		GameObject root = Make.Object("Decor", (GameObject)null, 10f);

		Resize(Make.Simple("Background", root, 960f, 640f).gameObject, BackgroundResize.RESIZE_KIND.UPPER_LEFT_ALIGN);
		Resize(Make.Simple("Backdrop", root, 960f, 640f).gameObject, BackgroundResize.RESIZE_KIND.STRECH_FROM_CENTER);
		Resize(Make.Simple("Vignette", root, 960f, 640f).gameObject, BackgroundResize.RESIZE_KIND.STRECH_TO_SCREEN);
		UIButton blocker = Make.Button("TouchBlocker", root, null, "");
		blocker.width = 960f;
		blocker.height = 640f;
		Resize(blocker.gameObject, BackgroundResize.RESIZE_KIND.STRECH_TO_SCREEN);

		ChangeTexture logo = Make.Simple("Logo", root).gameObject.AddComponent<ChangeTexture>();
		logo.iPhoneTexture = Make.Texture(512, 256);
		logo.iPadTexture = Make.Texture(1024, 512);

		// Rate us: the store page of the device's platform.
		GameObject anchor = GameObject.Find("OptionsAnchor");
		UIButton rate = Make.Button("BtnRate", root, anchor == null ? null : anchor.GetComponent<Options>(), "MoreGames");
		ChangeButton platform = rate.gameObject.AddComponent<ChangeButton>();
		platform.MethodToInvokeIphone = "MoreGames";
		platform.MethodToInvokeAndroid = "Website";
		platform.IphoneButtonSprites = new GameObject[] { Make.Sprite("IconAppStore", rate.gameObject).gameObject };
		platform.AndroidButtonSprites = new GameObject[] { Make.Sprite("IconPlayStore", rate.gameObject).gameObject };

		// The store panel's pack buttons send the product id to the IAPManager that came from the splash.
		GameObject packs = Make.Object("Packs", GameObject.Find("Menu/StorePanel"));
		Pack(packs, "BtnGoldPack", "lh_gold_pack01");
		Pack(packs, "BtnCrystalPack", "lh_cristal_pack01");
		Pack(packs, "BtnAttackerPack", "lh_pack_attacker");

		// The news banner's button toggles it through its ToggleObject.
		Make.Sprite("News", root);
		Make.Add<ToggleObject>("NewsToggle", root).gameObjectName = "News";
		Send(Make.Button<UIButton>("BtnNews", root, null, ""), "NewsToggle", "Toggle");
	}

	static void Resize(GameObject go, BackgroundResize.RESIZE_KIND kind)
	{
		go.AddComponent<BackgroundResize>().resizeKind = kind;
	}

	static void Pack(GameObject parent, string name, string productId)
	{
		EZButtonParameters send = Send(Make.Button<UIButton>(name, parent, null, ""), "IAPManager", "BuyConsumableProduct");
		send.parameterType = EZButtonParameters.ParameterType._string;
		send.paramString = productId;
	}

	static EZButtonParameters Send(UIButton button, string target, string method)
	{
		EZButtonParameters send = button.gameObject.AddComponent<EZButtonParameters>();
		send.gameObjectName = target;
		send.methodToInvoke = method;
		button.scriptWithMethodToInvoke = send;
		button.methodToInvoke = "SendParameters";
		return send;
	}
}
