// Stand-in for the in-app billing plugin (IAP, IAPProduct, GooglePurchase, GoogleIAB): a store that answers unpaid; only a test's own call may list a product, make a purchase succeed or an item owned.
using System;
using System.Collections.Generic;
using UnityEngine;

public class IAPProduct
{
	public string productId;
	public string price;
}

// A purchase the store reports as owned.
public class GooglePurchase
{
	public string productId;
	public string originalJson;
}

public static class IAP
{
	// Tests: the products the store lists (none by default).
	public static List<IAPProduct> TestCatalogue = new List<IAPProduct>();
	// Tests: when true a purchase answers (true, "").
	public static bool TestPurchaseSucceeds;
	// Tests: when true a purchase answers the store's "Item Already Owned" error.
	public static bool TestAlreadyOwned;
	// The owned items the store reports (none by default; tests may add).
	public static List<GooglePurchase> androidPurchasedItems = new List<GooglePurchase>();

	public static void init(string androidPublicKey)
	{
		Debug.Log("IAP.init");
	}

	public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
	{
		List<IAPProduct> found = TestCatalogue.FindAll(p => Array.IndexOf(androidSkus, p.productId) >= 0);
		Debug.Log("IAP.requestProductData: " + found.Count + " of " + androidSkus.Length + " products");
		completionHandler(found);
	}

	public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler)
	{
		Purchase(productId, completionHandler);
	}

	public static void purchaseNonconsumableProduct(string productId, Action<bool, string> completionHandler)
	{
		Purchase(productId, completionHandler);
	}

	// Unless a test says otherwise the buyer cancels (the store's -1005 error).
	private static void Purchase(string productId, Action<bool, string> completionHandler)
	{
		bool success = false;
		string error = "User canceled. (response: -1005:User cancelled)";
		if (TestAlreadyOwned)
		{
			error = "Item Already Owned";
		}
		else if (TestPurchaseSucceeds)
		{
			success = true;
			error = "";
		}
		Debug.Log("IAP.purchase " + productId + ": " + (success ? "purchased" : error));
		completionHandler(success, error);
	}
}

public static class GoogleIAB
{
	public static void enableLogging(bool shouldEnable)
	{
		Debug.Log("GoogleIAB.enableLogging(" + shouldEnable + ")");
	}
}
