using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP listener. Each purchase adds its reward to PlayerPrefs and reports the item to the
/// server. Prices and labels come from the language class.
/// </summary>
public class InAppPurchaser : MonoBehaviour, IStoreListener {
	/// <summary>
	/// These are static so the store handles outlive this component. A later instance then sees
	/// IsInitialized() true and skips setting up the store again.
	/// </summary>
	private static IStoreController storeController;
	private static IExtensionProvider extensionProvider;

	private string id = DateTime.Now.ToString("MMddyyyyhhmmss");

	public Text firstPackTitle;
	public Text firstPackDesc;
	public Text firstPackPrice;

	public Text coinDiaTitle;
	public Text coinDiaDesc;
	public Text coinDiaPrice;

	public Text diaPackTitle;
	public Text diaPackDesc;
	public Text diaPackPrice;

	public Text dia100Title;
	public Text dia100Desc;
	public Text dia100Price;

	public Text dia300Title;
	public Text dia300Desc;
	public Text dia300Price;

	public Text dia500Title;
	public Text dia500Desc;
	public Text dia500Price;

	public Text dia1000Title;
	public Text dia1000Desc;
	public Text dia1000Price;

	public Text diaText;
	public Text coinText;

	public const string productId1 = "diamond100";
	public const string productId2 = "diamon300";
	public const string productId3 = "diamond500";
	public const string productId4 = "diamond1000";
	public const string productId5 = "diamondpack";
	public const string productId6 = "firstpack";
	public const string productId7 = "coindiapackage";

    void Start()
	{
		InitializePurchasing();

		// "inAppPurchase_last" holds the last item whose report got no success reply. It is resent
		// here, which only reports to the server and grants nothing again.
		if(!PlayerPrefs.GetString("inAppPurchase_last").Equals(null) && !PlayerPrefs.GetString("inAppPurchase_last").Equals(string.Empty))
		{
			post(PlayerPrefs.GetString("inAppPurchase_last"));
		}

		// Every object tagged "moneyType" must carry a Text component. If one lacks it,
		// GetComponent returns null and this line throws.
		GameObject[] moneyTypes = GameObject.FindGameObjectsWithTag("moneyType");
		for(int cnt = 0; cnt < moneyTypes.Length; cnt++)
		{
			moneyTypes[cnt].GetComponent<Text>().text = language.moneyType;
		}

		// Lang entries 67 to 80 come in title/description pairs, one pair per pack. The money
		// entries 0 to 3 are the price labels.
		firstPackTitle.text = language.Lang[67];
		firstPackDesc.text = language.Lang[68];
		firstPackPrice.text = language.money[0].ToString();
		firstPackTitle.font = language.Font;
		firstPackDesc.font = language.Font;

		coinDiaTitle.text = language.Lang[69];
		coinDiaDesc.text = language.Lang[70];
		coinDiaPrice.text = language.money[2].ToString();
		coinDiaTitle.font = language.Font;
		coinDiaDesc.font = language.Font;

		diaPackTitle.text = language.Lang[71];
		diaPackDesc.text = language.Lang[72];
		diaPackPrice.text = language.money[2].ToString(); 
		diaPackTitle.font = language.Font;
		diaPackDesc.font = language.Font;

		dia100Title.text = language.Lang[73];
		dia100Desc.text = language.Lang[74];
		dia100Price.text = language.money[0].ToString();
		dia100Title.font = language.Font;
		dia100Desc.font = language.Font;

		dia300Title.text = language.Lang[75];
		dia300Desc.text = language.Lang[76];
		dia300Price.text = language.money[1].ToString();
		dia300Title.font = language.Font;
		dia300Desc.font = language.Font;

		dia500Title.text = language.Lang[77];
		dia500Desc.text = language.Lang[78];
		dia500Price.text = language.money[2].ToString();
		dia500Title.font = language.Font;
		dia500Desc.font = language.Font;

		dia1000Title.text = language.Lang[79];
		dia1000Desc.text = language.Lang[80];
		dia1000Price.text = language.money[3].ToString();
		dia1000Title.font = language.Font;
		dia1000Desc.font = language.Font;
	}
	void Update()
	{
		// Balances are read from PlayerPrefs every frame, so grants made anywhere show up without
		// any notification.
		diaText.text = main.number_format(PlayerPrefs.GetInt("diamond"));
		coinText.text = main.number_format(PlayerPrefs.GetInt("coin"));
	}

	private bool IsInitialized()
	{
		return storeController != null && extensionProvider != null;
	}

	public void InitializePurchasing() 
	{
		// This only returns early once OnInitialized has stored both handles. A call made while
		// initialization is still pending starts it again.
		if (IsInitialized())
		{
			return;
		}

		var module = StandardPurchasingModule.Instance();

		var builder = ConfigurationBuilder.Instance(module);

		// The store-specific ID equals the product ID on both stores, so each const must match the
		// ID registered in the App Store and Google Play exactly.
		builder.AddProduct(productId1, ProductType.Consumable, new IDs(){
			{ productId1, AppleAppStore.Name },
			{ productId1, GooglePlay.Name },
		});
		builder.AddProduct(productId2, ProductType.Consumable, new IDs(){
			{ productId2, AppleAppStore.Name },
			{ productId2, GooglePlay.Name },
		});
		builder.AddProduct(productId3, ProductType.Consumable, new IDs(){
			{ productId3, AppleAppStore.Name },
			{ productId3, GooglePlay.Name },
		});
		builder.AddProduct(productId4, ProductType.Consumable, new IDs(){
			{ productId4, AppleAppStore.Name },
			{ productId4, GooglePlay.Name },
		});
		builder.AddProduct(productId5, ProductType.Consumable, new IDs(){
			{ productId5, AppleAppStore.Name },
			{ productId5, GooglePlay.Name },
		});
		builder.AddProduct(productId6, ProductType.Consumable, new IDs(){
			{ productId6, AppleAppStore.Name },
			{ productId6, GooglePlay.Name },
		});
		builder.AddProduct(productId7, ProductType.Consumable, new IDs(){
			{ productId7, AppleAppStore.Name },
			{ productId7, GooglePlay.Name },
		});

		// Initialization is asynchronous and ends in OnInitialized or OnInitializeFailed. Until
		// then, BuyProductID only logs and returns.
		UnityPurchasing.Initialize(this, builder);
	}

	public void BuyProductID(string productId)
	{
		try
		{
			if (IsInitialized())
			{
				// WithID returns null for an ID that was not added to the builder.
				Product product = storeController.products.WithID(productId);

				if (product != null && product.availableToPurchase)
				{
					Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id)); 
					// The outcome arrives later in ProcessPurchase or OnPurchaseFailed, not from
					// this call.
					storeController.InitiatePurchase(product);
				}
				else
				{
					Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			else
			{
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
		catch (Exception e)
		{
			Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
		}
	}

	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
	public void RestorePurchase()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");

			// Fetch the Apple store-specific subsystem.
			var apple = extensionProvider.GetExtension<IAppleExtensions>();
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}

	//  
	// --- IStoreListener
	//

	public void OnInitialized(IStoreController sc, IExtensionProvider ep)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		Debug.Log("OnInitialized : PASS");

		// Overall Purchasing system, configured with products for this application.
		storeController = sc;
		// Store specific subsystem, for accessing device-specific store features.
		extensionProvider = ep;
	}


	public void OnInitializeFailed(InitializationFailureReason reason)
	{
		// Purchasing set-up has not succeeded. Check InitializationFailureReason for further information.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + reason);
	}
		

	/// <summary>
	/// Rewards per product: productId1 +100 diamonds, productId2 +400, productId3 +800, productId4
	/// and productId5 +1500 each. productId6 gives +400 diamonds, +30000 coins and +30 boxes.
	/// productId7 gives +800 diamonds and +70000 coins. An unlisted ID grants nothing but is still
	/// returned as Complete.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) 
	{
		// A consumable product has been purchased by this user.
		Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
		switch(args.purchasedProduct.definition.id){
			case productId1:
				// The local grant does not wait for the server report, so it happens even if the
				// report fails.
				post(productId1);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+100);
				break;
			case productId2:
				post(productId2);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+400);
				break;
			case productId3:
				post(productId3);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+800);
				break;
			case productId4:
				post(productId4);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+1500);
				break;
			case productId5:
				post(productId5);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+1500);
				break;
			case productId6:
				post(productId6);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+400);
				PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin")+30000);
				PlayerPrefs.SetInt("box",PlayerPrefs.GetInt("box")+30);
				break;
			case productId7:
				post(productId7);
				PlayerPrefs.SetInt("diamond",PlayerPrefs.GetInt("diamond")+800);
				PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin")+70000);
				break;
		}

		// Return a flag indicating whether this product has completely been received, or if the application needs 
		// to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
		// saving purchased products to the cloud, and when that save is delayed. 
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user to guide their troubleshooting actions.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", 
			product.definition.storeSpecificId, failureReason));
	}
		
	private void post(string item)
	{
		id = DateTime.Now.ToString("MMddyyyyhhmmss");
		// userId and item go into the query string unescaped, so both must consist of URL-safe
		// characters.
		WWW www = new WWW(main.url + "/inAppPurchase.php?userId="+PlayerPrefs.GetString("userId")+"&item="+item);
		// The key is saved before the request. If the app closes or the reply fails, Start resends
		// the item. Only one item is kept, so a second purchase before a reply replaces the first.
		PlayerPrefs.SetString("inAppPurchase_last",item);
 
		StartCoroutine(WaitForRequest(www));
	}
	
	IEnumerator WaitForRequest(WWW www)
	{
		// Yielding the WWW object suspends the coroutine until the download finishes.
		yield return www;

		Debug.Log("inApp : "+www.text);
		
		// An empty reply, "serverdown" and "notUser" set networkError to 1, 2 and 3 and open the
		// error scene additively. The pending key is kept in all three cases.
		if( www.text.Equals(string.Empty) )
		{
			main.networkError = 1;
			SceneManager.LoadScene("netWorkError", LoadSceneMode.Additive);
		}
		else if( www.text.Equals("serverdown") )
		{
			main.networkError = 2;
			SceneManager.LoadScene("netWorkError", LoadSceneMode.Additive);
		}
		else if( www.text.Equals("notUser") )
		{
			main.networkError = 3;
			SceneManager.LoadScene("netWorkError", LoadSceneMode.Additive);
		}
		else
		{
			purchaseComplete(www.text);
			// The key is only cleared after purchaseComplete returns. If that call throws, the
			// item is resent at the next Start.
			PlayerPrefs.DeleteKey("inAppPurchase_last");
		}
	}

	private void purchaseComplete(string www){
		Debug.Log(www);
        // JsonUtility.FromJson throws on a reply that is not valid JSON.
        itemData item = JsonUtility.FromJson<itemData>(www);
	}
}
