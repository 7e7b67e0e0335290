/*
 * Drives the menu through in-app purchases, restores and ads, and checks the profile values, log
 * lines and pop-ups each one leaves behind. Each test sets the static test hooks on IAP or
 * HZVideoAd before Menu launches the game, so the launch and the later taps already see them. Card
 * looks up a live unlock card by product id. TapCard taps that card through its scene path, and
 * Saved reads an integer back from the profile.
 */
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;

public class PurchaseTests : GameTest
{
	// A later launch: the splash, then the menu after two seconds.
	void Menu()
	{
		// These three flags mark a language as chosen and the first gameplay as done, so this
		// launch is a later one that heads for the menu.
		Profile.instance.Save(SaveKey.CONFIG_CHOSEN_LANGUAGE, 1, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
		Profile.instance.Save(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1, true);
		Launch();
		// Waiting 2.2 seconds gets past the two-second splash with a margin, so the scene check
		// below sees the menu.
		Run("wait 2.2");
		Assert.Equal(Constants.LEVEL_MENU, Host.CurrentScene);
	}

	static UnlockHeroesTemplate Card(string productId)
	{
		// Only active cards count, so an inactive card with the same id is skipped. FirstOrDefault
		// gives null when nothing matches, and TapCard then fails on the null.
		return Host.AllObjects().Select(o => o.GetComponent<UnlockHeroesTemplate>()).FirstOrDefault(c => c != null && c.gameObject.activeInHierarchy && c.productId == productId);
	}

	static void TapCard(string productId)
	{
		Program.Run("tap " + Program.PathOf(Card(productId).transform));
	}

	static int Saved(string key)
	{
		return Profile.instance.RestoreInt(key);
	}

	[Fact]
	public void TheStoresPricesFillTheListAndTheUnlockCards()
	{
		// Only the two lh_ ids are expected in iapList, and the third product is left out. The
		// keys are sorted before comparing because dictionary key order is not defined.
		IAP.TestCatalogue.Add(new IAPProduct { productId = "lh_unlock_heroes", price = "$4.99" });
		IAP.TestCatalogue.Add(new IAPProduct { productId = "lh_unlock_pillbug", price = "$0.99" });
		IAP.TestCatalogue.Add(new IAPProduct { productId = "other_game_pack", price = "$1.00" });
		Menu();
		Assert.Equal(new[] { "lh_unlock_heroes", "lh_unlock_pillbug" }, Constants.iapList.Keys.OrderBy(k => k));
		Assert.Equal("$4.99", Card("lh_unlock_heroes").priceText.Text);
		Assert.Equal("$0.99", Card("lh_unlock_pillbug").priceText.Text);
	}

	[Fact]
	public void BuyingAsksTheStoreOnlyWhileAbleAndClosesTheWaitingPopUp()
	{
		Menu();
		PopUpFrame waiting = PopUpManager.instance.waitingFrame;
		// While purchases are disabled, a pack tap must not reach IAP.purchase at all.
		IAPManager.instance.Enable(false);
		Run("tap Menu/StorePanel/Packs/BtnGoldPack");
		Assert.False(Logged("IAP.purchase"));

		IAPManager.instance.Enable(true);
		// The store answers that the pill bug is already owned. The waiting frame must end at its
		// hidden depth, the already-owned pop-up must be logged and the single-hero unlock must
		// stay 0.
		IAP.TestAlreadyOwned = true;
		TapCard("lh_unlock_pillbug");
		Assert.Equal(waiting.hiddenZ, waiting.transform.position.z);
		Assert.True(Logged("PopUp: " + Strings.IAP_ALREADY_OWNED));
		Assert.Equal(0, Saved(SaveKey.UNLOCKED_IAP_SINGLE_HERO));
		NoErrors();
	}

	[Fact]
	public void APaidPurchaseReachesItsReceiver()
	{
		IAP.TestPurchaseSucceeds = true;
		Menu();
		// The send buys a crystal pack directly on IAPManager. Together with the gold pack tap it
		// leaves 1000 gold and 750 crystals.
		Run("tap Menu/StorePanel/Packs/BtnGoldPack", "send IAPManager BuyConsumableProduct lh_cristal_pack06");
		Assert.Equal(1000, Saved("_gold"));
		Assert.Equal(750, Saved("_crystals"));

		// The expected quantities come from the receiver's own attacker pack, so this check
		// follows however that pack is set up.
		ItemPackReceiver packs = Host.AllObjects().Select(o => o.GetComponent<ItemPackReceiver>()).First(p => p != null);
		Run("tap Menu/StorePanel/Packs/BtnAttackerPack");
		for (int i = 0; i < packs.attackerPack.items.Length; i++)
			Assert.Equal(packs.attackerPack.quantities[i], Saved(SaveKey.ITEM_QUANTITY_PREFIX + packs.attackerPack.items[i].sName));

		// With no restore marked yet, purchases succeed quietly: the waiting frame is hidden and
		// no success pop-up is logged.
		Run("send OptionsAnchor DisableBanner");
		Assert.Equal(PopUpManager.instance.waitingFrame.hiddenZ, PopUpManager.instance.waitingFrame.transform.position.z);
		Assert.False(Logged("PopUp: " + Strings.IAP_SUCCESS));

		// The menu's music start marks a restore under way: a purchase then says so.
		Run("wait 1.1", "tap Menu/StorePanel/Packs/BtnGoldPack");
		// The second gold pack raises gold from 1000 to 2000, and this time the success pop-up
		// appears.
		Assert.Equal(2000, Saved("_gold"));
		Assert.True(Logged("PopUp: " + Strings.IAP_SUCCESS));
		NoErrors();
	}

	[Fact]
	public void RestoreRunsEachOwnedProductThenTheCallback()
	{
		// The originalJson text of a replayed purchase shows up in the log, which is how the pill
		// bug receipt is checked below.
		IAP.androidPurchasedItems.Add(new GooglePurchase { productId = "lh_unlock_pillbug", originalJson = "{\"pillbug\"}" });
		IAP.androidPurchasedItems.Add(new GooglePurchase { productId = "lh_gold_pack02", originalJson = "{\"gold\"}" });
		Menu();
		Run("tap Menu/Options/BtnRestore");
		Assert.True(Logged("PopUp: " + Strings.IAP_WAITING));
		Assert.True(Logged("{\"pillbug\"}"));
		Assert.Equal(1, Saved(SaveKey.UNLOCKED_IAP_SINGLE_HERO));
		// The 2500 gold comes from replaying the owned gold pack.
		Assert.Equal(2500, Saved("_gold"));
		Assert.Equal(1, Saved(SaveKey.IAP_RESTORED));
		// The restored pop-up must be the last pop-up logged, after the waiting one, so the
		// callback runs only after every product has been replayed.
		Assert.Equal("PopUp: " + Strings.IAP_RESTORED, Host.Log.Last(l => l.StartsWith("PopUp: ")));
		Assert.Null(GameObject.Find("Menu/Options/BtnRestore"));
		// A second restore, with IAP_RESTORED already 1, adds no gold and logs no second restored
		// pop-up.
		Run("send OptionsAnchor RestorePurchases");
		Assert.Equal(2500, Saved("_gold"));
		Assert.Single(Host.Log, l => l == "PopUp: " + Strings.IAP_RESTORED);
		NoErrors();
	}

	[Fact]
	public void ProductIdsMapToNumbersAndBack()
	{
		Launch();
		IAPManager iap = IAPManager.instance;
		// Both short and long ids map to numbers. Every product except lh_no_ads must convert from
		// string to number and back unchanged.
		Assert.Equal(1, iap.GetID("unlock").Id);
		Assert.Equal(14, iap.GetID("lh_unlock_heroes").Id);
		foreach (string id in IAPManager.products.Where(p => p != "lh_no_ads"))
			Assert.Equal(id, iap.GetID(iap.GetID(id).Id).stringId);
		// lh_no_ads maps to -1, and number 0 maps to no string.
		Assert.Equal(-1, iap.GetID("lh_no_ads").Id);
		Assert.Null(iap.GetID(0).stringId);
	}

	[Fact]
	public void AdsWithoutFillFallBackAndAWatchedVideoGrantsTwoCrystals()
	{
		Menu();
		// After 1.1 seconds the menu has asked for a main_menu video and a default interstitial,
		// and neither one fills.
		Run("wait 1.1");
		Assert.True(Logged("HZVideoAd.show(main_menu): no fill"));
		Assert.True(Logged("HZInterstitialAd.show(default): no fill"));
		// With no ad ready, confirming the video offer shows the not-ready pop-up and grants
		// nothing.
		Run("tap SetUpMatchManager/VideoButton");
		Assert.True(Logged("PopUp: " + Strings.ADCOLONY_CONFIRMATION));
		Run("tap PopUpManager/ConfirmationPopUp/Buttons/BtnOk");
		Assert.True(Logged("PopUp: " + Strings.ADCOLONY_NOTREADY));
		Assert.Equal(0, Saved("_crystals"));

		HZVideoAd.TestAdAvailable = true;
		// Clearing the log means the index checks below only see this second attempt.
		Host.Log.Clear();
		Run("tap SetUpMatchManager/VideoButton", "tap PopUpManager/ConfirmationPopUp/Buttons/BtnOk");
		Assert.Equal(2, Saved("_crystals"));
		int shown = Host.Log.IndexOf("HZVideoAd.show(default): shown");
		// Audio must pause after the video shows and resume after the pause, which leaves the
		// listener unpaused.
		Assert.True(shown >= 0 && Host.Log.IndexOf("Audio: paused") > shown && Host.Log.IndexOf("Audio: resumed") > Host.Log.IndexOf("Audio: paused"));
		Assert.False(AudioListener.pause);

		// Showing an ad at another placement grants no crystals.
		AdsManager.DisplayAd("store_open");
		Assert.Equal(2, Saved("_crystals"));
	}
}
