/*
 * Loads reward data from the "products" XML resource and sets up in-app billing through IAP, but
 * only when Constants.IAP_VERSION is Google. It then turns purchase results into game rewards. The
 * buy methods return silently unless m_ableToBuy is set. On success they call Purchased, as does
 * RestoreAllTransactions for every item in IAP.androidPurchasedItems. Purchased either sends a
 * named message to the "Menu" GameObject for unlocks and packs, or finds the product's ID in the
 * XML and adds its GOLD or CRYSTALS to Profile. GetID maps product strings to integers 1 to 18.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class IAPManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; any later instance returns early from Awake and leaves this
    /// unchanged.
    /// </summary>
    public static IAPManager instance;
	
	/// <summary>
	/// Value returned by GetID; Id stays -1 when the string lookup finds no match.
	/// </summary>
	public struct ProdIds
    {
        public int Id;
        public string stringId;
        public ProdIds(int id, string sId)
        {
            this.Id = id;
			this.stringId = sId;
        }
    }
    public struct PackageInfo
    {
        public int index;
        public float price;
        public string currencySymbol;
    }

    /// <summary>
    /// Copied from Constants.IAP_VERSION in Awake; the buy methods only call IAP when it is Google.
    /// </summary>
    Constants.IAP_VERSIONS iap_Version;
    /// <summary>
    /// Stays false until the Google branch of Awake or Enable(true), so in the Local version the
    /// buy methods do nothing.
    /// </summary>
    bool m_ableToBuy;
	
	/// <summary>
	/// Replaced in Awake through SetXmlDoc; Purchased treats its first child node as the product
	/// list.
	/// </summary>
	static XmlDocument xmlDocument = new XmlDocument();
	
	/// <summary>
	/// Gold and crystal packs alternate, so product(1) returns "lh_cristal_pack01" and product(2)
	/// returns "lh_gold_pack02"; an index past the end throws IndexOutOfRangeException.
	/// </summary>
	static string[] productsAndroid = new string[]
	{
		"lh_gold_pack01", "lh_cristal_pack01",
		"lh_gold_pack02", "lh_cristal_pack02",
		"lh_gold_pack03", "lh_cristal_pack03",
		"lh_gold_pack04", "lh_cristal_pack04",
		"lh_gold_pack05", "lh_cristal_pack05",
		"lh_gold_pack06", "lh_cristal_pack06",
		"lh_no_ads",
		"lh_unlock_heroes",
		"lh_unlock_pillbug",
		"lh_pack_attacker",
		"lh_pack_healer",
		"lh_pack_leader_regalia"
	};

    public bool unlocked
    {
        get
        {
            return true;
        }
    }
	
	/// <summary>
	/// Returns the array itself, so any change a caller makes to it also changes what
	/// product(index) returns.
	/// </summary>
	public static string[] products
	{
		get
		{
			return productsAndroid;
		}
	}
	
	public static string product( int index )
	{
		return productsAndroid[index];
	}

    void Awake()
    {
        if (instance != null)
            return;
        instance = this;
        DontDestroyOnLoad(gameObject);
		
		XmlDocument _xmlDoc = new XmlDocument();
		// Needs a TextAsset named "products" under a Resources folder; if it is missing, the cast
		// yields null and .text throws.
		_xmlDoc.LoadXml( (Resources.Load("products") as TextAsset).text );
		SetXmlDoc( _xmlDoc );
		
		iap_Version = Constants.IAP_VERSION;
		
		if (iap_Version == Constants.IAP_VERSIONS.Google)
		{
			string androidPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
			IAP.init( androidPublicKey );
			m_ableToBuy = true;
			GoogleIAB.enableLogging(false);
		}
		else if (iap_Version == Constants.IAP_VERSIONS.Local)
		{
			//Nothing to do...
		}
    }


    void Start()
    {
		if (Constants.IAP_VERSION == Constants.IAP_VERSIONS.Local)
		{
		}
			
    }
	
	
    public void TestPurchase() 
    {
		
    }
	
	public void RequestProduct( string[] productIDs, System.Action<Dictionary<string, IAPProduct>> callback )
	{
		// The same array goes in as both id arguments. The callback keys its dictionary by
		// productId, and Dictionary.Add throws ArgumentException if two results share an id.
		IAP.requestProductData( productIDs, productIDs, 
			(List<IAPProduct> productList) => 
            {
				int _count = productList.Count;
				Dictionary<string, IAPProduct> _productList = new Dictionary<string, IAPProduct>();
				for (int i = 0; i < _count; i++)
				{
					_productList.Add( productList[i].productId, productList[i] );
				}
				
				if (callback != null)
					callback( _productList );
            });
	}
	
	public void RequestProduct( string productID, System.Action<IAPProduct> callback )
	{
		string[] _arr = { productID };
		IAP.requestProductData( _arr, _arr,
			(List<IAPProduct> productList) => 
            {
				// Only the first result is passed on; an empty result list throws
				// ArgumentOutOfRangeException when it is indexed.
				if (callback != null)
					callback( productList[0] );
            });
	}
	
	//Consumable products
	public void BuyConsumableProduct(string productID) 
	{
		if (!m_ableToBuy)
		{
			return;
		}
		
        if (iap_Version == Constants.IAP_VERSIONS.Google)
        {
			PopupWating(10);
			IAP.purchaseConsumableProduct( productID,
				(bool success, string error) => 
                    {
						// Any error text containing "-1005" is handled as a cancellation, which
						// only dismisses the waiting popup.
						if (success)
						{
						    Purchased( productID, 1 );
					    }
						else if (error.Contains("-1005"))
						{
							PurchaseCancelled();
						}
						else
						{
							Error( "Ocorreu um Erro", error );
						}
			});
        }
	}
	
	//Non-Consumable products
	public void BuyNonConsumableProduct(string productID) 
	{
		if (!m_ableToBuy)
		{
			return;
		}
		
        if (iap_Version == Constants.IAP_VERSIONS.Google)
        {
			PopupWating(10);
			IAP.purchaseNonconsumableProduct( productID,
				(bool success, string error) => 
                    {
                        if (success)
						{
						    Purchased( productID, 1 );
					    }
						else if (error.Contains("-1005"))
						{
							PurchaseCancelled();
						}
						else if (error.Contains("Item Already Owned"))
						{
							PurchaseAlreadyOwnded();
						}
						else
						{
							Error( "Ocorreu um Erro", error );
						}
			});
        }
	}
	
	//Restore all [NON-consumable] purchases
	public void RestoreAllTransactions( System.Action callback = null ) 
	{
		// i holds the count read once before the loop. Each item is credited through Purchased
		// with quantity 1, and the callback runs right after the loop.
		for (int i = IAP.androidPurchasedItems.Count, j = 0; j < i; j++)
		{
			print (IAP.androidPurchasedItems[j].originalJson);
			
			Purchased( (IAP.androidPurchasedItems[j].productId), 1 );
		}
		
		if (callback != null)
			callback();
	}
	
	public void SetXmlDoc( XmlDocument xmlDoc )
	{
		xmlDocument = xmlDoc;
	}
	
	public void Enable( bool enable )
	{
		m_ableToBuy = enable;
	}
	
	public ProdIds GetID( string productId )
    {
        return GetID( productId, -1 );
    }
    public ProdIds GetID( int welrabexId )
    {
        return GetID( null, welrabexId );
    }
	/// <summary>
	/// A non-empty string takes precedence, and the integer is only read when productId is null or
	/// empty. For example, "lh_gold_pack03" gives Id 4, and 16 gives stringId
	/// "lh_pack_leader_regalia". "lh_no_ads" has no case, so it gives Id -1.
	/// </summary>
	private ProdIds GetID( string productId, int welrabexId )
    {
		int _id = -1;
        if (!string.IsNullOrEmpty(productId))
        {
        	switch (productId)
			{
				case "unlock": { _id = 1; } break;
				case "lh_gold_pack01": { _id = 2; } break;
				case "lh_gold_pack02": { _id = 3; } break;
				case "lh_gold_pack03": { _id = 4; } break;
				case "lh_gold_pack04": { _id = 5; } break;
				case "lh_gold_pack05": { _id = 6; } break;
				case "lh_gold_pack06": { _id = 7; } break;
				case "lh_cristal_pack01": { _id = 8; } break;
				case "lh_cristal_pack02": { _id = 9; } break;
				case "lh_cristal_pack03": { _id = 10; } break;
				case "lh_cristal_pack04": { _id = 11; } break;
				case "lh_cristal_pack05": { _id = 12; } break;
				case "lh_cristal_pack06": { _id = 13; } break;	
				case "lh_unlock_heroes": { _id = 14; } break;
				case "lh_unlock_pillbug": { _id = 15; } break;
				case "lh_pack_leader_regalia": { _id = 16; } break;
				case "lh_pack_healer": { _id = 17; } break;
				case "lh_pack_attacker": { _id = 18; } break;
			}
        }
        else
        {
        	switch (welrabexId)
			{
				case 1: { productId = "unlock"; } break;
				case 2: { productId = "lh_gold_pack01"; } break;
				case 3: { productId = "lh_gold_pack02"; } break;
				case 4: { productId = "lh_gold_pack03"; } break;
				case 5: { productId = "lh_gold_pack04"; } break;
				case 6: { productId = "lh_gold_pack05"; } break;
				case 7: { productId = "lh_gold_pack06"; } break;
				case 8: { productId = "lh_cristal_pack01"; } break;
				case 9: { productId = "lh_cristal_pack02"; } break;
				case 10: { productId = "lh_cristal_pack03"; } break;
				case 11: { productId = "lh_cristal_pack04"; } break;
				case 12: { productId = "lh_cristal_pack05"; } break;
				case 13: { productId = "lh_cristal_pack06"; } break;	
				case 14: { productId = "lh_unlock_heroes"; } break;
				case 15: { productId = "lh_unlock_pillbug"; } break;
				case 16: { productId = "lh_pack_leader_regalia"; } break;
				case 17: { productId = "lh_pack_healer"; } break;
				case 18: { productId = "lh_pack_attacker"; } break;
			}
        }
        
		ProdIds _p = new ProdIds(_id, productId);
		return _p;
    }
	
    /// <summary>
    /// Passes amount 0, so the reward size always comes from the XML text.
    /// </summary>
    void Purchased(string productID, int quantity)
    {
    	Purchased( productID, quantity, 0, string.Empty, string.Empty );
    }
	void Purchased(string productID, int quantity, int franceAmount, string orderId, string receipt, string signature = null)
    {
        // A quantity of zero or less shows only the error popup and grants nothing.
        if (quantity > 0)
        {
        	if (productID == string.Empty)
			{
				PopUpManager.instance.DismissWaiting();
				
				// These message names match methods on IAPReferences, which forwards them to its
				// scene objects.
				GameObject.Find("Menu").SendMessage("FullVersionBought");
			}
			
        	if (productID == "lh_no_ads")
			{
				PopUpManager.instance.DismissWaiting();
				GameObject.Find("Menu").SendMessage("BannerDisabled");
			}
			else if (productID == "lh_unlock_heroes")
			{
				PopUpManager.instance.DismissWaiting();
				GameObject.Find("Menu").SendMessage("AllHeroesUnlocked");
			}
			else if (productID == "lh_unlock_pillbug")
			{
				GameObject.Find("Menu").SendMessage("PillbugUnlocked");
				PopUpManager.instance.DismissWaiting();
			}
			else if (productID == "lh_pack_attacker")
			{
				// The pack index is 0 for attacker, 1 for healer and 2 for leader regalia;
				// IAPReferences passes it on to itemScrollList.
				GameObject.Find("Menu").SendMessage("PurchasedItemPack", 0);
				PopUpManager.instance.DismissWaiting();
			}
			else if (productID == "lh_pack_healer")
			{
				GameObject.Find("Menu").SendMessage("PurchasedItemPack", 1);
				PopUpManager.instance.DismissWaiting();
			}
			else if (productID == "lh_pack_leader_regalia")
			{
				GameObject.Find("Menu").SendMessage("PurchasedItemPack", 2);
				PopUpManager.instance.DismissWaiting();
			}
			else if (productID == "lh_mp_monthone")
			{
				GameObject.Find("Menu").SendMessage("UpdateSubscriptionTime", 30);
				PopUpManager.instance.DismissWaiting();
			}
			else
			{
				// The root element must be the document's first child node, so the file can't
				// start with an XML declaration or comment. Every item needs an ID attribute, or
				// reading it throws.
				XmlNode _productList = xmlDocument.ChildNodes[0];
				
				foreach (XmlNode _item in _productList.ChildNodes)
				{
					if (productID == _item.Attributes["ID"].Value )
					{
						foreach (XmlNode _remData in _item)
						{
							if (_remData.Name == "GOLD")
							{
								// A nonzero franceAmount overrides the XML value; with 0 and
								// <GOLD>500</GOLD>, AddGold(500, false) runs. Non-numeric text
								// makes int.Parse throw FormatException.
								int _gold = (franceAmount != 0) ? (int)franceAmount : int.Parse( _remData.InnerText );
								Profile.instance.AddGold(_gold, false);
								
								PopupPurchaseSuccess("");
							}
							
							if (_remData.Name == "CRYSTALS")
							{
								int _crystals = (franceAmount != 0) ? (int)franceAmount : int.Parse( _remData.InnerText );
								Profile.instance.AddCrystals(_crystals, false);
								
								PopupPurchaseSuccess("");
							}
						}
					}
				}
			}
			
			// Shows the success title while SaveKey.IAP_BEING_RESTORED is stored as 1.
			if (Profile.instance.RestoreInt(SaveKey.IAP_BEING_RESTORED) == 1)
			{
				Error(Strings.IAP_SUCCESS,"teste");
			}
        }
        else
        {
	            Error("Erro desconhecido", "esse popup nunca deve aparecer!");
        }
    }
	
    void PopupPurchaseSuccess(string text)
    {
    	PopUpManager.instance.DismissWaiting();
    }
    void PurchaseCancelled()
    {
    	PopUpManager.instance.DismissWaiting();
    }
    void PurchaseAlreadyOwnded()
    {
    	PopUpManager.instance.DismissWaiting();
        PopUpManager.instance.ShowMessage( Strings.IAP_ALREADY_OWNED );
    }
    /// <summary>
    /// Only errorTitle is shown; the second argument is never displayed.
    /// </summary>
    void Error(string errorTitle, string error)
    {
    	PopUpManager.instance.ShowMessage( errorTitle );
    }
	
	void PopupWating( float timeout = 0 )
	{
	}
	

    public void RestoreSuccessfull()
    {
    }
}
