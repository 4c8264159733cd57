/*
 * Opens one reward box per load. When the stored box count is positive, Update requests
 * boxOpen.php, lowers the local count and fades a white overlay in while it waits. Empty,
 * serverdown and notUser replies go to the netWorkError scene. Any other reply goes to
 * BoxOpenComplete, which splits it into a type and a value, credits the reward to PlayerPrefs,
 * picks the matching sprite and text, and swaps the overlay for the result controls. The flags
 * boxOpening and boxOpeningEnd set the order of these steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class boxOPEN : MonoBehaviour
{
	public Canvas noBox;
	public Canvas boxOpen;
	public Image BackWhite;
	
	public Image BOX;
	public Text ItemName;
	public Text Option;
	public Button OPEN;

	public Text boxCount;

	public Button Close;

	/// <summary>
	/// Becomes 1 when the request is sent and is never reset in this class, so each instance of
	/// this component opens at most one box.
	/// </summary>
	int boxOpening = 0;
	/// <summary>
	/// Becomes 1 once a result is shown; this stops the fade in Update and keeps the no-box canvas
	/// from coming back.
	/// </summary>
	int boxOpeningEnd = 0;

	Color tmp;

	Sprite ItemSp;

	string kiteOption;

	void Start()
	{
		// Keeps the overlay's starting color so the fade changes only its alpha.
		tmp = BackWhite.color;

		// The result controls start at zero scale and are shown by BoxOpenComplete.
		ItemName.transform.localScale = new Vector2(0,0);
		Option.transform.localScale = new Vector2(0,0);
		OPEN.transform.localScale = new Vector2(0,0);
		Close.transform.localScale = new Vector2(0,0);
	}
	void Update()
	{
		int boxs = PlayerPrefs.GetInt("box");

		boxCount.text = boxs.ToString();
		
		if(boxs > 0)
		{
			noBox.enabled = false;
			boxOpen.enabled = true;
			// The count is lowered before the server answers; setting boxOpening in the same frame
			// stops a second request on the next frame.
			if(boxOpening.Equals(0))
			{
				gameObject.GetComponent<AudioSource>().Play();
				post();
				boxOpening = 1;
				PlayerPrefs.SetInt("box",boxs-1);
			}
		}
		else
		{
			// The no-box canvas appears only when no opening is running or finished. For example,
			// with 1 box the count drops to 0 at once, but boxOpening is 1, so the result stays on
			// screen.
			if(boxOpeningEnd.Equals(0) && boxOpening.Equals(0))
			{
				noBox.enabled = true;
				boxOpen.enabled = false;
			}
		}

		if(boxOpening.Equals(1) && boxOpeningEnd.Equals(0))
		{
			// Raises the overlay alpha by 0.03 per frame until the reply arrives; from an alpha of
			// 0, about 34 frames reach full opacity.
			tmp.a = tmp.a + 0.03f;
			BackWhite.color = tmp;
		}
	}

	/// <summary>
	/// Loads the target scene additively through sceneMove and unloads the boxOpen scene.
	/// </summary>
	public void sceneOpen(string scene) {
		StartCoroutine(sceneMove(scene));
		SceneManager.UnloadSceneAsync("boxOpen");
	}
	IEnumerator sceneMove(string scene) {
		AsyncOperation async = SceneManager.LoadSceneAsync(scene, LoadSceneMode.Additive);
		yield return async;
	}

	void post()
	{
        WWW www = new WWW(main.url + "/boxOpen.php?userId="+PlayerPrefs.GetString("userId"));
 
        StartCoroutine(WaitForRequest(www));
	}
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;

		// The overlay is made fully opaque as soon as any reply arrives, error replies included.
		tmp.a = 1;
		BackWhite.color = tmp;
		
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
			BoxOpenComplete(www.text);
		}
	}
	void BoxOpenComplete(string rst)
	{
		Debug.Log(rst);
		// The server reports no boxes: the local count is reset to 0 and the no-box canvas is
		// shown, with no result displayed.
		if(rst.Equals("noBox"))
		{
			noBox.enabled = true;
			boxOpen.enabled = false;
			PlayerPrefs.SetInt("box",0);
			return;
		}
		else
		{

			// A reply such as coin-500 splits into data[0] = coin and data[1] = 500; kite replies
			// carry the kite's name in data[1].
			string[] data = rst.Split(char.Parse("-"));

			GameObject[] itemList = GameObject.FindGameObjectsWithTag("itemList");

			if(data[0].Equals("kite"))
			{
				// Marks the won kite as owned by storing 1 under its name.
				PlayerPrefs.SetInt(data[1],1);
				itemList = GameObject.FindGameObjectsWithTag("kite_some"); for(int i = 0; i < itemList.Length; i++)
				{
					// Suffix digits become directions to match the scene object names, e.g. red_1
					// becomes red_up and red_3 becomes red_left.
					string name = data[1].Replace("_1","_up");
					name = name.Replace("_2","_down");
					name = name.Replace("_3","_left");
					name = name.Replace("_4","_right");

					ItemName.font = language.Font;

					// The first color keyword that matches picks the title text and the JSON
					// option set from kiteList.setOptions.
					if(name.Contains("red"))
					{
						ItemName.text = language.Lang[17];
						kiteOption = kiteList.setOptions["redSetOption"];
					}
					else if(name.Contains("yellow"))
					{
						ItemName.text = language.Lang[18];
						kiteOption = kiteList.setOptions["yellowSetOption"];
					}
					else if(name.Contains("green"))
					{
						ItemName.text = language.Lang[19];
						kiteOption = kiteList.setOptions["greenSetOption"];
					}
					else if(name.Contains("blue"))
					{
						ItemName.text = language.Lang[20];
						kiteOption = kiteList.setOptions["blueSetOption"];
					}
					else if(name.Contains("cloud"))
					{
						ItemName.text = language.Lang[21];
						kiteOption = kiteList.setOptions["cloudSetOption"];
					}
					else if(name.Contains("wind"))
					{
						ItemName.text = language.Lang[22];
						kiteOption = kiteList.setOptions["windSetOption"];
					}
					else if(name.Contains("balloon"))
					{
						ItemName.text = language.Lang[23];
						kiteOption = kiteList.setOptions["balloonSetOption"];
					}
					else if(name.Contains("speed"))
					{
						ItemName.text = language.Lang[24];
						kiteOption = kiteList.setOptions["speedSetOption"];
					}
					else if(name.Contains("magnet"))
					{
						ItemName.text = language.Lang[25];
						kiteOption = kiteList.setOptions["magnetSetOption"];
					}
					else if(name.Contains("potion"))
					{
						ItemName.text = language.Lang[26];
						kiteOption = kiteList.setOptions["potionSetOption"];
					}
					else if(name.Contains("coin"))
					{
						ItemName.text = language.Lang[27];
						kiteOption = kiteList.setOptions["coinSetOption"];
					}
					else if(name.Contains("moon"))
					{
						ItemName.text = language.Lang[28];
						kiteOption = kiteList.setOptions["moonSetOption"];
					}
					else if(name.Contains("star"))
					{
						ItemName.text = language.Lang[29];
						kiteOption = kiteList.setOptions["starSetOption"];
					}
					else if(name.Contains("korean"))
					{
						ItemName.text = language.Lang[30];
						kiteOption = kiteList.setOptions["koreanSetOption"];
					}

					Option.font = language.Font;
					// Maps the direction to an index into the options and value arrays: up 0, left
					// 1, right 2, down 3.
					int selectedOption = 0;
					if(name.Contains("up"))
					{
						Option.text = language.Lang[54];
						selectedOption = 0;
					}
					else if(name.Contains("down"))
					{
						Option.text = language.Lang[55];
						selectedOption = 3;
					}
					else if(name.Contains("left"))
					{
						Option.text = language.Lang[56];
						selectedOption = 1;
					}
					if(name.Contains("right"))
					{
						Option.text = language.Lang[57];
						selectedOption = 2;
					}
					
					KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteOption);
					// Appends the chosen option's name and value as a second line, e.g. value[0]
					// of 5 ends the line with +5%.
					Option.text = Option.text + "\n"+optionList.options[selectedOption]+" +" + optionList.value[selectedOption]+"%";

					// The sprite comes only from the kite_some object whose name equals the
					// converted name; if none matches, ItemSp stays unset.
					if(itemList[i].name.Equals(name))
					{
						ItemSp = itemList[i].GetComponent<SpriteRenderer>().sprite;
					}						
				}

			}
			else
			{
				// Maps reply types to itemList object names: dia to diasmond, warp to dash and
				// magnet to magneto; other types are looked up unchanged.
				string optionCheck = data[0].Replace("dia","diasmond");
				optionCheck = optionCheck.Replace("warp","dash");
				optionCheck = optionCheck.Replace("magnet","magneto");
				
				for(int i = 0; i < itemList.Length; i++)
				{	
					if(itemList[i].name.Equals(optionCheck))
					{
						ItemSp = itemList[i].GetComponent<SpriteRenderer>().sprite;
					}
				}
				// For rewards other than kites, the title is the type in upper case and the option
				// line is the amount, e.g. +500.
				ItemName.text = data[0].ToUpper();
				Option.text = "+"+data[1]+"\n";
			}

			// Credits the amount under the PlayerPrefs key for that type, with warp going to dash
			// and magnet to magneto; a kite reply matches none of these branches.
			if(data[0].Equals("coin"))
			{
				int coin = PlayerPrefs.GetInt("coin");
				PlayerPrefs.SetInt("coin",coin+int.Parse(data[1]));
			}
			else if(data[0].Equals("dia"))
			{
				int diamond = PlayerPrefs.GetInt("diamond");
				PlayerPrefs.SetInt("diamond",diamond+int.Parse(data[1]));
			}
			else if(data[0].Equals("warp"))
			{
				int dash = PlayerPrefs.GetInt("dash");
				PlayerPrefs.SetInt("dash",dash+int.Parse(data[1]));
			}
			else if(data[0].Equals("magnet"))
			{
				int magneto = PlayerPrefs.GetInt("magneto");
				PlayerPrefs.SetInt("magneto",magneto+int.Parse(data[1]));
			}
			else if(data[0].Equals("potion"))
			{
				int potion = PlayerPrefs.GetInt("potion");
				PlayerPrefs.SetInt("potion",potion+int.Parse(data[1]));
			}
		}
		
		Debug.Log(ItemSp);
		// Marks the opening as finished, which stops the fade in Update, then hides the overlay
		// and shows the item sprite with the result controls.
		boxOpeningEnd = 1;
		tmp.a = 0;
		BackWhite.color = tmp;
		BOX.sprite = ItemSp;

		BackWhite.transform.localScale = new Vector2(0,0);
		ItemName.transform.localScale = new Vector2(1,1);
		Option.transform.localScale = new Vector2(1,1);
		OPEN.transform.localScale = new Vector2(1,1);
		Close.transform.localScale = new Vector2(1,1);
	}
}
