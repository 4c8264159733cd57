/*
 * Drives the upgrade screen: Start localizes the labels, hides the coin shortage notice and calls
 * upgradeInit, which reads the upgrade levels from PlayerPrefs and shows totals, levels and next
 * prices. purchaseUpgrade spends coins, raises one level in PlayerPrefs, reports it to the server
 * and re-runs upgradeInit so the screen matches the new state. Prices come from price, which
 * depends only on the current level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Text;
using UnityEngine.SceneManagement;

public class upgrade : MonoBehaviour {

	public AudioSource upgradeSound;

	public Text Title;

	public Text coinText;

	public Text energyText;
	public Text speedText;
	public Text feverText;
	public Text windText;

	public Text energyTextNum;
	public Text speedTextNum;
	public Text feverTextNum;
	public Text windTextNum;

	public Text energyTextPlus;
	public Text speedTextPlus;
	public Text feverTextPlus;
	public Text windTextPlus;

	public Text energyTextPrice;
	public Text speedTextPrice;
	public Text feverTextPrice;
	public Text windTextPrice;

	public Text attackText;
	public Text missileText;
	public Text warpText;
	public Text magnetText;
	public Text potionText;

	public Text missileTextNum;
	public Text warpTextNum;
	public Text magnetTextNum;
	public Text potionTextNum;

	public Text attackTextPlus;
	public Text missileTextPlus;
	public Text warpTextPlus;
	public Text magnetTextPlus;
	public Text potionTextPlus;

	public Text attackTextPrice;
	public Text missileTextPrice;
	public Text warpTextPrice;
	public Text magnetTextPrice;
	public Text potionTextPrice;

	public Text descText;

	public Image notCoin;

	// Use for initialization
	void Start () {

		Title.text = language.Lang[5];
		Title.font = language.Font;

		energyText.text = language.Lang[31];
		energyText.font = language.Font;
		speedText.text = language.Lang[32];
		speedText.font = language.Font;
		feverText.text = language.Lang[33];
		feverText.font = language.Font;
		windText.text = language.Lang[34];
		windText.font = language.Font;

        descText.text = language.Lang[106];
        descText.font = language.Font;

        // The shortage notice starts hidden at zero scale and is shown by purchaseUpgrade.
        notCoin.transform.localScale = new Vector2 (0, 0);

        upgradeInit ();
	}

	/// <summary>
	/// Next-upgrade prices filled by upgradeInit; purchaseUpgrade computes its own price instead of
	/// reading these.
	/// </summary>
	int energyPrice;
	int speedPrice;
	int feverPrice;
	int windPrice;
	int attackPrice;
	int missilePrice;
	int warpPrice;
	int magnetPrice;
	int potionPrice;
	void upgradeInit(){

		coinText.text = PlayerPrefs.GetInt ("coin").ToString();
		coinText.font = language.Font;

		// Shown totals add the "Trunk" and "Plus" values of each item.
		missileTextNum.text = (PlayerPrefs.GetInt ("missileTrunk") + PlayerPrefs.GetInt ("missilePlus")).ToString ();
		potionTextNum.text = (PlayerPrefs.GetInt ("potionTrunk") + PlayerPrefs.GetInt ("potionPlus")).ToString ();
		warpTextNum.text = (PlayerPrefs.GetInt ("warpTrunk") + PlayerPrefs.GetInt ("warpPlus")).ToString ();
		magnetTextNum.text = (PlayerPrefs.GetInt ("magnetTrunk") + PlayerPrefs.GetInt ("magnetPlus")).ToString ();

		energyTextPlus.text = "+ " + PlayerPrefs.GetInt ("energyPlus").ToString ();
		speedTextPlus.text = "+ " + PlayerPrefs.GetInt ("speedPlus").ToString ();
		feverTextPlus.text = "+ " + PlayerPrefs.GetInt ("feverPlus").ToString ();
		windTextPlus.text = "+ " + PlayerPrefs.GetInt ("windPlus").ToString ();
		

		attackTextPlus.text = "+ " + PlayerPrefs.GetInt ("attackPlus").ToString ();
		missileTextPlus.text = "+ " + PlayerPrefs.GetInt ("missilePlus").ToString ();
		warpTextPlus.text = "+ " + PlayerPrefs.GetInt ("warpPlus").ToString ();
		magnetTextPlus.text = "+ " + PlayerPrefs.GetInt ("magnetPlus").ToString ();
		potionTextPlus.text = "+ " + PlayerPrefs.GetInt ("potionPlus").ToString ();
		


		// Each price follows the current level, so a level bought in purchaseUpgrade shows its
		// higher price once upgradeInit runs again.
		energyPrice = price(PlayerPrefs.GetInt ("energyPlus"));
		speedPrice = price(PlayerPrefs.GetInt ("speedPlus"));
		feverPrice = price(PlayerPrefs.GetInt ("feverPlus"));
		windPrice = price(PlayerPrefs.GetInt ("windPlus"));
		attackPrice = price(PlayerPrefs.GetInt ("attackPlus"));
		missilePrice = price(PlayerPrefs.GetInt ("missilePlus"));
		warpPrice = price(PlayerPrefs.GetInt ("warpPlus"));
		magnetPrice = price(PlayerPrefs.GetInt ("magnetPlus"));
		potionPrice = price(PlayerPrefs.GetInt ("potionPlus"));

		Debug.Log (PlayerPrefs.GetInt ("energyPlus"));

		energyTextPrice.text = energyPrice.ToString();
		speedTextPrice.text = speedPrice.ToString();
		feverTextPrice.text = feverPrice.ToString();
		windTextPrice.text = windPrice.ToString();
		attackTextPrice.text = attackPrice.ToString();
		missileTextPrice.text = missilePrice.ToString();
		warpTextPrice.text = warpPrice.ToString();
		magnetTextPrice.text = magnetPrice.ToString();
		potionTextPrice.text = potionPrice.ToString();
	}

	public void purchaseUpgrade(string type){
		// type is used directly as the PlayerPrefs key of the level, so it must be one of the
		// "...Plus" keys that upgradeInit reads for the change to show on screen.
		int upgradeNum = PlayerPrefs.GetInt (type);
		int price = this.price (upgradeNum);

		// Coins and level are written locally before the request; WaitForRequest only reacts to
		// error replies, so the local changes stay whatever the server answers.
		if (PlayerPrefs.GetInt ("coin") >= price) {
			upgradeSound.Play ();
			PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin") - price);
			PlayerPrefs.SetInt (type, upgradeNum + 1);	

			WWW www = new WWW (main.url + "/upgrage.php?userId=" + PlayerPrefs.GetString ("userId") + "&type=" + type);
			StartCoroutine (WaitForRequest (www));    

			upgradeInit ();
		} else {
			// Not enough coins: only the notice is shown and nothing is stored.
			notCoin.transform.localScale = new Vector2 (1, 1);
		}

		// Refreshes the item totals in both branches.
		missileTextNum.text = (PlayerPrefs.GetInt ("missileTrunk") + PlayerPrefs.GetInt ("missilePlus")).ToString ();
		potionTextNum.text = (PlayerPrefs.GetInt ("potionTrunk") + PlayerPrefs.GetInt ("potionPlus")).ToString ();
		warpTextNum.text = (PlayerPrefs.GetInt ("warpTrunk") + PlayerPrefs.GetInt ("warpPlus")).ToString ();
		magnetTextNum.text = (PlayerPrefs.GetInt ("magnetTrunk") + PlayerPrefs.GetInt ("magnetPlus")).ToString ();
	}
	/// <summary>
	/// Level 0 or below costs 500 and any level n above 0 costs n * 1000, so level 1 costs 1000 and
	/// level 3 costs 3000.
	/// </summary>
	int price(int price){
		if (price > 0) {
			return price * 2 * 500;
		} else {
			return 500;
		}
	}
	/// <summary>
	/// Opens the shop scene on top of this one.
	/// </summary>
	public void OpenShop(){
		SceneManager.LoadScene ("shop", LoadSceneMode.Additive);
	}
	IEnumerator WaitForRequest(WWW www){
		// An empty body, "serverdown" or "notUser" sets main.networkError to 1, 2 or 3 and loads
		// netWorkError additively; any other reply is only logged.
		yield return www;

		Debug.Log ("upgrade http : " + www.text);
		if (www.text.Equals (string.Empty)) {
			main.networkError = 1;
			SceneManager.LoadScene ("netWorkError", LoadSceneMode.Additive);
		} else if (www.text.Equals ("serverdown")) {
			main.networkError = 2;
			SceneManager.LoadScene ("netWorkError", LoadSceneMode.Additive);
		} else if(www.text.Equals("notUser")){
			main.networkError = 3;
			SceneManager.LoadScene ("netWorkError", LoadSceneMode.Additive);
		} 
	}
	/// <summary>
	/// Hides the shortage notice shown by purchaseUpgrade.
	/// </summary>
	public void closeNotCoin(){
		notCoin.transform.localScale = new Vector2 (0, 0);
	}

}
