using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The game's controller. Its static fields are the run's state that the other scripts read and
/// write; its Start sets the run's state back, loads the saved totals and the run's loads, and while
/// a run is on it climbs the camera into space, counts the meters, drops coin sets and potions, and
/// brings a boss at each boss distance, until energy runs out.
/// </summary>
public class main : MonoBehaviour {

	// The game server's address: a setting, this machine by default.
	public static string url = Environment.GetEnvironmentVariable("KITE_SERVER_URL") ?? "http://localhost:8787";

	// The kite sets in the order of language's captions 17 to 30; saved as NAME_1 to NAME_4.
	public static string[] kiteGameName = { "red", "yellow", "green", "blue", "cloud", "wind", "balloon",
		"speed", "magnet", "potion", "coin", "moon", "star", "korean" };

	public static int titleOn = 0;
	public static int firstStart = 0;
	public static int networkError = 0;
	public static int startGameOn = 0;
	public static int spaceOn = 0;
	public static int feverOn = 0;
	public static int makeBoss = 0;
	public static int bossModeOn = 0;
	public static int drangonReady = 0;
	public static int totalBoss = 0;

	public static int coin = 0;
	public static int gameCoin = 0;
	public static int dashCnt = 0;
	public static int magneto = 0;
	public static int potion = 0;
	public static int gameDash = 0;
	public static int gameMagnet = 0;
	public static int gamePotion = 0;
	public static int gameMissile = 0;

	public static float energy = 100f;
	public static float fever = 0f;
	public static float meter = 0f;
	public static float dragonDamage = 0f;
	public static float kiteFeverTime = 0f;
	public static float winding = 0f;
	public static float coinSpeed = 2f;

	public Camera cam;
	public GameObject coinSet;
	public GameObject potionItem;
	public GameObject dragon;

	// The camera climbs climbSpeed units a second; each unit is meterPerUnit meters.
	const float climbSpeed = 1f;
	const float meterPerUnit = 100f;
	// enemy.cs's space band starts above this height.
	public const float spaceHeight = 30f;
	const float bossDistance = 4000f;
	const int coinSetTime = 100;
	const int potionTime = 400;

	int coinSetStep = 0;
	int potionStep = 0;

	void Start () {
		// Static values live on across scene loads: each load of mainScene begins a new game.
		titleOn = 0;
		startGameOn = 0;
		spaceOn = 0;
		makeBoss = 0;
		bossModeOn = 0;
		drangonReady = 0;
		totalBoss = 0;
		dragonDamage = 0f;
		meter = 0f;
		energy = 100f;
		fever = 0f;
		gameCoin = 0;
		ready.EnemyGo = 0;

		firstStart = PlayerPrefs.GetInt ("started").Equals (0) ? 1 : 0;
		PlayerPrefs.SetInt ("started", 1);

		coin = PlayerPrefs.GetInt ("coin");
		dashCnt = PlayerPrefs.GetInt ("dash");
		magneto = PlayerPrefs.GetInt ("magneto");
		potion = PlayerPrefs.GetInt ("potion");

		gameDash = Math.Min (PlayerPrefs.GetInt ("warpTrunk") + PlayerPrefs.GetInt ("warpPlus"), dashCnt);
		gameMagnet = Math.Min (PlayerPrefs.GetInt ("magnetTrunk") + PlayerPrefs.GetInt ("magnetPlus"), magneto);
		gamePotion = Math.Min (PlayerPrefs.GetInt ("potionTrunk") + PlayerPrefs.GetInt ("potionPlus"), potion);
		gameMissile = PlayerPrefs.GetInt ("missileTrunk") + PlayerPrefs.GetInt ("missilePlus");
	}

	void FixedUpdate () {
		if (startGameOn.Equals (0)) {
			return;
		}
		if (energy <= 0) {
			startGameOn = 0;
			ready.EnemyGo = 0;
			return;
		}

		// The camera climbs until it is in space and holds there; the meters count on.
		if (spaceOn.Equals (0)) {
			cam.transform.Translate (Vector2.up * Time.deltaTime * climbSpeed);
		}
		meter += Time.deltaTime * climbSpeed * meterPerUnit;
		spaceOn = cam.transform.position.y > spaceHeight ? 1 : 0;

		coinSetStep++;
		if (coinSetStep > coinSetTime) {
			Instantiate (coinSet, new Vector2 (UnityEngine.Random.Range (-2f, 2f), cam.transform.position.y + 7f), Quaternion.identity);
			coinSetStep = 0;
		}
		potionStep++;
		if (potionStep > potionTime) {
			Instantiate (potionItem, new Vector2 (UnityEngine.Random.Range (-2f, 2f), cam.transform.position.y + 7f), Quaternion.identity);
			potionStep = 0;
		}

		if (meter >= bossDistance * (totalBoss + 1) && makeBoss.Equals (0)) {
			makeBoss = 1;
			Instantiate (dragon, new Vector2 (0, cam.transform.position.y - 6f), Quaternion.identity);
		}
	}

	/// <summary>
	/// 30000 gives "30,000".
	/// </summary>
	public static string number_format (int number) {
		return number.ToString ("#,0", CultureInfo.InvariantCulture);
	}
}
