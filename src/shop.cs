/*
 * Runs the shop screen: Start hides the purchase popup and localizes the labels, Update mirrors
 * the coin and diamond balances from PlayerPrefs, and purchase fills the popup with the price and
 * currency of the chosen item key. Confirming calls purchaseGo, which rechecks the balance, shows
 * the loader and sends the item to the server through post and WaitForRequest. purchaseComplete
 * then applies the deduction and the item grant to PlayerPrefs only when the server echoes the
 * same item and price. itemName, price and priceType carry the selection between these steps, so
 * purchase must run before purchaseGo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Text;
using UnityEngine.SceneManagement;

public class shop : MonoBehaviour {
	// 타이틀 
	public Text shopTitle;
	// 상점 화면 보석과 동전
	public Text diamond;
	public Text coin;

	// 구매하기
	public Image PurchaseBack;
	public Image purchaseWindow;
	public Text purchaseQuestion;
	public Text used; // "소유량"
	public Text prices;
	public Image TypeSprite;
	public Image Loader;
	public Image Loading;
	public Text Complete;
	public Text Close;

	// 구매시 없을 경우
	public Canvas notDia;
	public Text notDiaText;
	public Text notDiaBtnText;
	public Canvas notCoin;
	public Text notCoinText;
	public Text notCoinBtnText;

	private string itemName = string.Empty;
	public static Font Font;
	public static string[] Lang;
	/// <summary>
	/// Currency of the current selection, "diamond" or "coin"; purchase resets it to "diamond"
	/// before matching the item.
	/// </summary>
	private string priceType = "diamond";
	/// <summary>
	/// Price in units of priceType; purchase assigns it only for the item keys it lists.
	/// </summary>
	private int price;

	public Sprite coinSprite;
	public Sprite diamondSprite;
	

	// Use this for initialization
	void Start () {
		#region 구매하기 초기화
		// Popup parts are hidden by scaling to zero and shown by scaling to one, while the two
		// shortage canvases are toggled through enabled.
		purchaseWindow.transform.localScale = new Vector2 (0, 0);
		PurchaseBack.transform.localScale = new Vector2 (0, 0);
		Loader.transform.localScale = new Vector2 (0, 0);
		Complete.transform.localScale = new Vector2(0,0);
		Loading.transform.localScale = new Vector2 (0, 0);

		notDia.enabled = false;
		notCoin.enabled = false;
		#endregion

		#region 텍스트 초기화
		Font = language.Font;
		Lang = language.Lang;

		shopTitle.text = Lang [2]; // "상 점";
		shopTitle.font = Font;

		purchaseQuestion.text = Lang[58];
		purchaseQuestion.font = Font;
		used.text = Lang[59];
		used.font = Font;
		Close.text = Lang[62];
		Close.font = Font;
		Complete.text = Lang[63];
		Complete.font = Font;
		notCoinText.text = Lang[66];
		notCoinText.font = Font;
		notCoinBtnText.text = Lang[62];
		notCoinBtnText.font = Font;
		notDiaText.text = Lang [65];
		notDiaText.font = Font;
		notDiaBtnText.text = Lang [60];
		notDiaBtnText.font = Font;

		// Every object with a tag gets the same localized text and font, so each tagged object
		// needs a Text component (on its first child for purchaseBTN).
		GameObject[] boxDesc = GameObject.FindGameObjectsWithTag("BoxDesc");
		for (int i = 0; i < boxDesc.Length; i++) { 
			boxDesc [i].GetComponent<Text> ().text = Lang [12];
			boxDesc [i].GetComponent<Text> ().font = Font;
		}

		GameObject[] coinDesc = GameObject.FindGameObjectsWithTag("CoinDesc");
		for (int i = 0; i < coinDesc.Length; i++) { 
			coinDesc [i].GetComponent<Text> ().text = Lang [13];
			coinDesc [i].GetComponent<Text> ().font = Font;
		}

		GameObject[] dashDesc = GameObject.FindGameObjectsWithTag("DashDesc");
		for (int i = 0; i < dashDesc.Length; i++) { 
			dashDesc [i].GetComponent<Text> ().text = Lang [14];
			dashDesc [i].GetComponent<Text> ().font = Font;
		}

		GameObject[] MagnetDesc = GameObject.FindGameObjectsWithTag("MagnetDesc");
		for (int i = 0; i < MagnetDesc.Length; i++) { 
			MagnetDesc [i].GetComponent<Text> ().text = Lang [15];
			MagnetDesc [i].GetComponent<Text> ().font = Font;
		}

		GameObject[] potionDesc = GameObject.FindGameObjectsWithTag("PotionDesc");
		for (int i = 0; i < potionDesc.Length; i++) { 
			potionDesc [i].GetComponent<Text> ().text = Lang [16];
			potionDesc [i].GetComponent<Text> ().font = Font;
		}

		GameObject[] purchaseBTN = GameObject.FindGameObjectsWithTag("purchaseBTN");
		for (int i = 0; i < purchaseBTN.Length; i++) { 
			purchaseBTN [i].transform.GetChild (0).GetComponent<Text> ().text = Lang [60];
			purchaseBTN [i].transform.GetChild (0).GetComponent<Text> ().font = Font;
		}
		#endregion
	}
	
	/// <summary>
	/// Balances are re-read every frame, so the deductions and grants made in purchaseComplete
	/// appear without an explicit refresh.
	/// </summary>
	void Update () {
		coin.text = main.number_format (PlayerPrefs.GetInt ("coin"));
		diamond.text = main.number_format(PlayerPrefs.GetInt ("diamond"));
	}

	// 구매 창
	public void purchase(string item){
		// Only warp 1, magnet 1, potion 1 and potion 30 switch to coins; for example "potion 30"
		// costs 5000 coins while "potion 12" stays at 50 diamonds.
		priceType = "diamond";
		if (item.Equals ("itembox 1")) {
			price = 25;
		} else  if (item.Equals ("itembox 5")) {
			price = 100;
		} else if (item.Equals ("itembox 60")) {
			price = 1000;
		} else if (item.Equals ("coin 10000")) {
			price = 100;
		} else if (item.Equals ("coin 120000")) {
			price = 1000;
		} else if (item.Equals ("warp 1")) {
			priceType = "coin";
			price = 200;
		} else if (item.Equals ("warp 12")) {
			price = 25;
		} else if (item.Equals ("magnet 1")) {
			priceType = "coin";
			price = 200;
		} else if (item.Equals ("magnet 12")) {
			price = 25;
		} else if (item.Equals ("potion 1")) {
			priceType = "coin";
			price = 200;
		} else if (item.Equals ("potion 12")) {
			price = 50;
		} else if (item.Equals ("potion 30")) {
			priceType = "coin";
			price = 5000;
		}

		// A shortage only opens the matching notice here; the popup is still shown below, and
		// purchaseGo repeats the check before anything is sent.
		if (priceType.Equals ("diamond")) {
			int diaNum = PlayerPrefs.GetInt ("diamond");
			// 구매하지 못하는 경우
			if (diaNum < price) {
				notDia.enabled = true;
			}
		} else if (priceType.Equals ("coin")) {
			int coinNum = PlayerPrefs.GetInt ("coin");
			// 구매하지 못하는 경우
			if (coinNum < price) {
				notCoin.enabled = true;
			}
		}
		itemName = item;

		purchaseWindow.transform.localScale = new Vector2 (1, 1);
		PurchaseBack.transform.localScale = new Vector2 (1, 1);
		Loader.transform.localScale = new Vector2 (0,0);

		prices.text = price.ToString ();
		if (priceType.Equals ("diamond")) {
			TypeSprite.sprite = diamondSprite;
		} else if (priceType.Equals ("coin")) {
			TypeSprite.sprite = coinSprite;
		}
	}

	public void purchaseGo(){
		// Same check as in purchase, but a shortage now returns before the loader is shown or a
		// request is made.
		if (priceType.Equals ("diamond")) {
			int diaNum = PlayerPrefs.GetInt ("diamond");
			// 구매하지 못하는 경우
			if (diaNum < price) {
				notDia.enabled = true;
				return;
			}
		} else if (priceType.Equals ("coin")) {
			int coinNum = PlayerPrefs.GetInt ("coin");
			// 구매하지 못하는 경우
			if (coinNum < price) {
				notCoin.enabled = true;
				return;
			}
		}

		Complete.transform.localScale = new Vector2 (0,0);
		Loader.transform.localScale = new Vector2 (1, 1);
		Loading.transform.localScale = new Vector2 (1, 1);

		post ();
	}

	void post(){
		// Sends userId from PlayerPrefs and the stored item key as query values; the reply is
		// handled asynchronously by WaitForRequest.
		WWW www = new WWW (main.url+ "/purchase.php?userId=" + PlayerPrefs.GetString("userId") + "&item=" + itemName);
		StartCoroutine(WaitForRequest(www));    
	}

	IEnumerator WaitForRequest(WWW www){
		// An empty body, "serverdown" or "notUser" sets main.networkError to 1, 2 or 3 and loads
		// the netWorkError scene on top; any other body is treated as the JSON purchase result.
		yield return www;

		Debug.Log ("purchase : " + www.text);
		if (www.text.Equals (string.Empty)) {
			main.networkError = 1;
			SceneManager.LoadScene ("netWorkError", LoadSceneMode.Additive);
		} else if (www.text.Equals ("serverdown")) {
			main.networkError = 2;
			SceneManager.LoadScene ("netWorkError", LoadSceneMode.Additive);
		} else if(www.text.Equals("notUser")){
			main.networkError = 3;
			SceneManager.LoadScene ("netWorkError", LoadSceneMode.Additive);
		} else {
			purchaseComplete (www.text);
		}
	}

	void purchaseComplete(string www){
		itemData item = JsonUtility.FromJson<itemData> (www);

		Loading.transform.localScale = new Vector2 (0,0);
		// Balance and inventory change only when the reply's item and price both equal the values
		// chosen in purchase; otherwise PlayerPrefs is untouched and Complete gets the Lang[64]
		// text.
		if (item.item.Equals (itemName) && item.price.Equals (price)) {
			Complete.transform.localScale = new Vector2 (1, 1);
			// The price is deducted first, so "coin 10000" takes 100 diamonds and then adds 10000
			// coins below.
			if (priceType.Equals ("diamond")) {
				int diaNum = PlayerPrefs.GetInt ("diamond");
				PlayerPrefs.SetInt ("diamond", diaNum - price);
			} else if (priceType.Equals ("coin")) {
				int coinNum = PlayerPrefs.GetInt ("coin");
				PlayerPrefs.SetInt ("coin", coinNum - price);
			}
			// Each key adds its count to one counter: itembox to box, warp to dash, magnet to
			// magneto, potion to potion and coin packs to coin.
			if (item.item.Equals ("itembox 1")) {
				PlayerPrefs.SetInt ("box", PlayerPrefs.GetInt ("box") + 1);
			} else  if (item.item.Equals ("itembox 5")) {
				PlayerPrefs.SetInt ("box", PlayerPrefs.GetInt ("box") + 5);
			} else if (item.item.Equals ("itembox 60")) {
				PlayerPrefs.SetInt ("box", PlayerPrefs.GetInt ("box") + 60);
			} else if (item.item.Equals ("coin 10000")) {
				PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin") + 10000);
			} else if (item.item.Equals ("coin 120000")) {
				PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin") + 120000);
			} else if (item.item.Equals ("warp 1")) {
				PlayerPrefs.SetInt ("dash", PlayerPrefs.GetInt ("dash") + 1);
			} else if (item.item.Equals ("warp 12")) {
				PlayerPrefs.SetInt ("dash", PlayerPrefs.GetInt ("dash") + 12);
			} else if (item.item.Equals ("magnet 1")) {
				PlayerPrefs.SetInt ("magneto", PlayerPrefs.GetInt ("magneto") + 1);
			} else if (item.item.Equals ("magnet 12")) {
				PlayerPrefs.SetInt ("magneto", PlayerPrefs.GetInt ("magneto") + 12);
			} else if (item.item.Equals ("potion 1")) {
				PlayerPrefs.SetInt ("potion", PlayerPrefs.GetInt ("potion") + 1);
			} else if (item.item.Equals ("potion 12")) {
				PlayerPrefs.SetInt ("potion", PlayerPrefs.GetInt ("potion") + 12);
			} else if (item.item.Equals ("potion 30")) {
				PlayerPrefs.SetInt ("potion", PlayerPrefs.GetInt ("potion") + 30);
			}
		} else {
			Complete.text = Lang [64];
		}

	}

	/// <summary>
	/// Complete and Loading keep their current scale here; only the popup, backdrop, loader and
	/// notices are hidden.
	/// </summary>
	public void purchaseClose(){
		purchaseWindow.transform.localScale = new Vector2 (0, 0);
		PurchaseBack.transform.localScale = new Vector2 (0, 0);
		Loader.transform.localScale = new Vector2 (0, 0);

		notDia.enabled = false;
		notCoin.enabled = false;
	}
	/// <summary>
	/// Closes the diamond notice before opening the diamond shop additively on top of this scene.
	/// </summary>
	public void gotoDiaShopInShop(){
		notDia.enabled = false;
		gotoDiaShop ();
	}
	public void gotoDiaShop(){
		SceneManager.LoadScene ("diaShop", LoadSceneMode.Additive);
	}
}
