/*
 * Checks how the menu decor and labels adapt to screen size and language, how a parameter button
 * forwards each value type to a named object, and what the rate and news buttons do. Menu seeds
 * the launch flags and launches to the menu at a chosen screen size. Several tests relaunch inside
 * a loop, one case per launch.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiTests : GameTest
{
	// A later launch at this screen size: the splash, then the menu after two seconds.
	void Menu(int width, int height)
	{
		Profile.instance.Save(SaveKey.CONFIG_CHOSEN_LANGUAGE, 1, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
		Profile.instance.Save(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1, true);
		Launch();
		// The screen size is set before the wait, so the menu loads at this size.
		Run("screen " + width + " " + height, "wait 2.2");
	}

	[Fact]
	public void BackgroundsFitTheScreenTheMenuLoadsOn()
	{
		Menu(1920, 1080);
		SimpleSprite background = Get<SimpleSprite>("Decor/Background");
		// At 1920 by 1080 the background doubles in scale and is anchored top left at (-960, 540),
		// half the screen width and height.
		Assert.Equal(new Vector3(2f, 2f, 1f), background.transform.localScale);
		Assert.Equal(SpriteRoot.ANCHOR_METHOD.UPPER_LEFT, background.anchor);
		Assert.Equal(-960f, background.transform.position.x);
		Assert.Equal(540f, background.transform.position.y);
		Assert.Equal(new Vector3(2f, 2f, 1f), Find("Decor/Backdrop").transform.localScale);
		// The vignette and touch blocker scale to 2 by 1.6875 instead of 2 by 2.
		Assert.Equal(new Vector3(2f, 1.6875f, 1f), Find("Decor/Vignette").transform.localScale);
		Assert.Equal(new Vector3(2f, 1.6875f, 1f), Find("Decor/TouchBlocker").transform.localScale);
	}

	[Fact]
	public void TheLogoTakesTheTextureForTheScreenWidth()
	{
		foreach (int width in new[] { 1000, 1001 })
		{
			Menu(width, 640);
			SimpleSprite logo = Get<SimpleSprite>("Decor/Logo");
			// A width of exactly 1000 still gets the 512 texture, and only wider screens get 1024.
			// The logo is half as tall as it is wide, and its ChangeTexture component is gone
			// afterwards.
			int expected = width > 1000 ? 1024 : 512;
			Assert.Equal(expected, logo.renderer.material.mainTexture.width);
			Assert.Equal(expected, logo.width);
			Assert.Equal(expected / 2, logo.height);
			Assert.Null(logo.GetComponent<ChangeTexture>());
		}
	}

	[Fact]
	public void TheRateButtonTakesTheAndroidMethodAndIcon()
	{
		Menu(1280, 720);
		Assert.Equal("Website", Get<UIButton>("Decor/BtnRate").methodToInvoke);
		// Only the Play Store icon is left, and the button calls Website.
		Assert.Null(GameObject.Find("Decor/BtnRate/IconAppStore"));
		Assert.NotNull(GameObject.Find("Decor/BtnRate/IconPlayStore"));
		Run("tap Decor/BtnRate");
		Assert.True(Logged("OpenURL: https://play.google.com/"));
	}

	[Fact]
	public void TheTitleTakesTheFontForTheScreenHeightAfterAFrame()
	{
		foreach ((int height, string font, float nudge) in new[] { (480, "verdana_hd", 0f), (320, "verdana_wvga", 0.7f), (319, "verdana_standard", 0.2f) })
		{
			Launch();
			SpriteText title = Get<SpriteText>("Decor/Title");
			Run("screen 800 " + height);
			// The font is still null right after the resize and is set a frame later. 480 high
			// takes the hd font, 320 takes the wvga one raised 0.7, and 319 takes the standard one
			// raised 0.2.
			Assert.Null(title.font);
			Run("wait 0.02");
			Assert.Equal(font, title.font.name);
			Assert.Equal(nudge, title.transform.localPosition.y, 4);
			Assert.Equal(Vector3.one, title.transform.localScale);
			Assert.Null(title.GetComponent<FontResolutionManager>());
		}
	}

	[Fact]
	public void LabelsTakeTheLanguagesFontForEachStyleAndHeight()
	{
		var cases = new[]
		{
			(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1080, "verdana", 3),
			(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 800, "arial_ru", 0),
			(SaveKey.CONFIG_LANGUAGE_CHINESE, 640, "simhei", 1),
			(SaveKey.CONFIG_LANGUAGE_KOREAN, 479, "gulim", 2),
			(SaveKey.CONFIG_LANGUAGE_SPANISH, 900, "verdana_latin", 0),
		};
		foreach ((string language, int height, string face, int index) in cases)
		{
			// DeleteSave clears the previous case's language flag before the next one is saved.
			Profile.instance.DeleteSave();
			Profile.instance.Save(SaveKey.CONFIG_CHOSEN_LANGUAGE, 1, true);
			Profile.instance.Save(language, 1, true);
			Launch();
			Run("screen 1280 " + height, "wait 0.02");
			SpriteText caption = Get<SpriteText>("Decor/Caption");
			SpriteText tip = caption.transform.parent.Find("Tip").GetComponent<SpriteText>();
			Assert.Equal(face + "_desc_" + index, caption.font.name);
			Assert.Equal(face + "_desc_" + index, tip.font.name);
			Assert.False(tip.gameObject.activeSelf);
			Assert.Equal(face + "_loading_" + index, Get<SpriteText>("SplashScreen/LoadingText").font.name);
			Assert.Equal(face + "_popUpTitle_" + index, PopUpManager.instance.messageFrame.title.font.name);
			Assert.Equal(face + "_popUp_" + index, PopUpManager.instance.messageFrame.text.font.name);
			// Below 640 high the caption width is 224.53125 and the pixel limit is off. From 640
			// up it is 300 and the limit is on.
			Assert.Equal(height < 640 ? 224.53125f : 300f, caption.maxWidth, 3);
			Assert.Equal(height >= 640, caption.maxWdthInPixelsActivated);
		}

		// A FontSelector on a bare object outside the menu removes itself and sets no font.
		Host.Reset();
		SpriteText alone = new GameObject("Alone").AddComponent<SpriteText>();
		FontSelector selector = alone.gameObject.AddComponent<FontSelector>();
		selector.Label = new SpriteText[] { alone };
		Host.Run(0.1f);
		Assert.Null(alone.GetComponent<FontSelector>());
		Assert.Null(alone.font);
	}

	/// <summary>
	/// Receiver records every value sent to Take, including null.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public List<object> got = new List<object>();

		void Take(object value)
		{
			this.got.Add(value);
		}
	}

	[Fact]
	public void AButtonSendsItsParameterToTheNamedTarget()
	{
		Menu(1280, 720);
		Run("tap Menu/StorePanel/Packs/BtnCrystalPack");
		Assert.True(Logged("IAP.purchase lh_cristal_pack01"));

		Receiver receiver = new GameObject("Receiver").AddComponent<Receiver>();
		UIButton button = new GameObject("Btn").AddComponent<UIButton>();
		EZButtonParameters send = button.gameObject.AddComponent<EZButtonParameters>();
		button.scriptWithMethodToInvoke = send;
		button.methodToInvoke = "SendParameters";
		send.gameObjectName = "Receiver";
		send.methodToInvoke = "Take";
		send.paramString = "hi";
		send.paramInt = 7;
		send.paramFloat = 1.5f;
		send.paramGameObject = button.gameObject;
		send.paramObject = Make.Texture(1, 1);
		// Types 0 to 5 deliver nothing (arriving as null), then the string, int, float, GameObject
		// and object, in that order.
		for (int type = 0; type <= 5; type++)
		{
			send.parameterType = (EZButtonParameters.ParameterType)type;
			button.Tap();
		}
		Assert.Equal(new object[] { null, "hi", 7, 1.5f, button.gameObject, send.paramObject }, receiver.got.ToArray());

		// With no target and no object of that name, a tap only logs a warning.
		send.Target = null;
		send.gameObjectName = "Nobody";
		button.Tap();
		Assert.True(Logged("Warning: SendParameters called with no target to receive the message."));
	}

	[Fact]
	public void TheNewsButtonHidesAndShowsTheBanner()
	{
		Menu(1280, 720);
		GameObject news = Find("Decor/News");
		// Each tap on the news button toggles the banner's active state.
		Run("tap Decor/BtnNews");
		Assert.False(news.activeSelf);
		Run("tap Decor/BtnNews");
		Assert.True(news.activeSelf);
	}
}
