/*
 * Drives a kite-customising screen with four part slots (up, down, left, right, saved as slots 1
 * to 4) and a tail image tied to the down part. KiteInit rebuilds the preview and stat texts from
 * the parts saved in PlayerPrefs. ThisItemClick previews a clicked part, and OnInfo opens a detail
 * panel and keeps the choice in two static fields. saveKite stores that choice, reports it to the
 * server and checks the reply in a coroutine, and Close discards the preview. Start must cache the
 * source sprites before KiteInit or any click runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Shape of the JSON under "&lt;prefix&gt;SetOption" in kiteList.setOptions: options and value are
/// indexed 0 energy, 1 speed, 2 fever time, 3 wind resist, and setOptions and setValue need at
/// least four entries for the full-set bonus.
/// </summary>
public class KiteOptions
{
    public string name;
    public string desc;
    public List<string> options;
    public List<int> value;
    public List<string> setOptions;
    public List<int> setValue;
}

public class kiteItemChoice : MonoBehaviour {

    /// <summary>
    /// Static, so the part last shown by any instance's OnInfo is what any instance's saveKite
    /// stores, for example "red_up"; nowChoiceWhere holds its slot number.
    /// </summary>
    public static string nowChoiceKite = string.Empty; // 이벤트로 가져온 값
    public static string nowChoiceWhere = string.Empty; // 이벤트로 가져온 값

    public Transform Kite;
    public Transform info;
    public Transform Canvas;

    /// <summary>
    /// Source objects tagged "kite_some", named "&lt;prefix&gt;_&lt;slot&gt;" or
    /// "&lt;prefix&gt;_tail", whose SpriteRenderer sprites fill the preview images.
    /// </summary>
    private GameObject[] kites;

    /// <summary>
    /// Click handler for a part button whose GameObject name is its slot name and whose sprite name
    /// starts with the part prefix before '_'.
    /// </summary>
    public void ThisItemClick()
    {
        // Resets the preview to the saved parts first, so a part that was previewed in another
        // slot but never saved reverts.
        KiteInit();

        string where = this.gameObject.name;
        Sprite kiteSprite = this.gameObject.GetComponent<Image>().sprite;
        string[] name = kiteSprite.name.Split('_');

        // Maps the slot name to its number, for example "down" to "2", which is the suffix of both
        // the ownership key and "kite_2".
        string showWhere = where.Replace("up", "1");
        showWhere = showWhere.Replace("down", "2");
        showWhere = showWhere.Replace("left", "3");
        showWhere = showWhere.Replace("right", "4");

        // The "kite" prefix is the default set and is always allowed. Any other part is shown only
        // when PlayerPrefs holds 1 under "<prefix>_<slot number>", for example "red_2"; otherwise
        // the click changes nothing beyond the reset.
        if (name[0].Equals("kite"))
        {
            GameObject chkKite = Kite.Find(where).gameObject;
            chkKite.GetComponent<Image>().sprite = kiteSprite;

            OnInfo(kiteSprite, showWhere, where);
        }
        else if (PlayerPrefs.GetInt(name[0] + "_" + showWhere).Equals(1))
        {
            GameObject chkKite = Kite.Find(where).gameObject;
            chkKite.GetComponent<Image>().sprite = kiteSprite;

            OnInfo(kiteSprite, showWhere, where);
        }


        // The down slot also swaps the separate tail image so tail and body match, when the part
        // was shown.
        if (showWhere.Equals("2") && (name[0].Equals("kite") || PlayerPrefs.GetInt(name[0] + "_2").Equals(1))) //아래 꼬리 부분 2번 익룡인지 뱀인지
        {
            for (int i = 0; i < kites.Length; i++)
            {
                if ((name[0] + "_tail").Equals(kites[i].name))
                {

                    GameObject inst = Kite.Find("tail").gameObject;
                    inst.GetComponent<Image>().sprite
                        = kites[i].GetComponent<SpriteRenderer>().sprite;

                }
            }
        }
    }

    /// <summary>
    /// Opens the detail panel. kiteWhere is the slot number, while where is the slot name, shown as
    /// a title.
    /// </summary>
    void OnInfo(Sprite kiteSprite, string kiteWhere, string where)
    {
        //옵션 내용
        info.localScale = new Vector3(1, 1, 1);
        nowChoiceKite = kiteSprite.name;
        nowChoiceWhere = kiteWhere;

        info.Find("kite").GetComponent<Image>().sprite = kiteSprite;

        string[] kiteNames = kiteSprite.name.Split('_');

        info.Find("kiteNAME").GetComponent<Text>().font = language.Font;
        info.Find("kiteNAME").GetComponent<Text>().text = kiteNameRtn(kiteNames[0]);

        info.Find("where").GetComponent<Text>().font = language.Font;
        info.Find("where").GetComponent<Text>().text = kiteNameRtn(where);

        // Only non-default parts show stats; the default part clears all four texts.
        if (kiteNames[0] != "kite")
        {
            // Looks up the key prefix + "SetOption", for example "redSetOption". kiteWhere must be
            // "1" to "4" for the slot-to-option lookup that follows.
            KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions[kiteNames[0] + "SetOption"]);

            // Slots 1, 2, 3, 4 show options 0 (energy), 3 (wind resist), 1 (speed), 2 (fever time).
            int option = new int[] { 0, 3, 1, 2 }[int.Parse(kiteWhere) - 1];
            info.Find("option").GetComponent<Text>().font = language.Font;
            info.Find("option").GetComponent<Text>().text = optionList.options[option];
            info.Find("optionValue").GetComponent<Text>().text = optionList.value[option].ToString() + "%";
            info.Find("setBonus").GetComponent<Text>().font = language.Font;
            info.Find("setBonus").GetComponent<Text>().text = language.Lang[84];

            string value = string.Empty;

            // Builds the set bonus as two lines of two entries, breaking after entries 1 and 3.
            for (int i = 0; i < 4; i++)
            {
                value += optionList.setOptions[i] + " " + optionList.setValue[i] + "%";
                if (i.Equals(1) || i.Equals(3))
                {
                    value += "\n";
                }
            }

            info.Find("setBonusValue").GetComponent<Text>().font = language.Font;
            info.Find("setBonusValue").GetComponent<Text>().text = value;
        }
        else
        {
            info.Find("option").GetComponent<Text>().text = string.Empty;
            info.Find("optionValue").GetComponent<Text>().text = string.Empty;

            info.Find("setBonus").GetComponent<Text>().text = string.Empty;
            info.Find("setBonusValue").GetComponent<Text>().text = string.Empty;
        }

        nowChoiceKite = kiteSprite.name;
        nowChoiceWhere = kiteWhere;
    }

    // Use this for initialization
    void Start () {

        // Must run before KiteInit, which loops over this array; an object that does not exist at
        // this point never appears in the preview.
        kites = GameObject.FindGameObjectsWithTag("kite_some");

        KiteInit();
    }

    /// <summary>
    /// Scale of the "blah" image during its fade, grown from 0 by 0.1 each frame while blahOns is
    /// 1.
    /// </summary>
    float blahScaleCnt;
    int blahOns;

    // Update is called once per frame
    void Update () {

        // Starting from alpha 1, the image fades and grows by 0.1 each frame, so it vanishes after
        // about ten frames at about full scale.
        if (blahOns.Equals(1))
        {
            Image blah = Kite.Find("blah").GetComponent<Image>();

            Color color = blah.color;
            color.a = color.a - 0.1f;
            blah.color = color;

            blahScaleCnt += 0.1f;
            blah.transform.localScale = new Vector2(blahScaleCnt, blahScaleCnt);

            if (color.a <= 0)
            {
                blahOns = 0;
            }
        }
    }

    /// <summary>
    /// Rebuilds the preview and stat texts from the parts saved under "kite_1" to "kite_4", keeping
    /// only the prefix before '_'.
    /// </summary>
    void KiteInit()
    {
        string[] upKiteName = PlayerPrefs.GetString("kite_1").Split('_');
        string[] downKiteName = PlayerPrefs.GetString("kite_2").Split('_');
        string[] leftKiteName = PlayerPrefs.GetString("kite_3").Split('_');
        string[] rightKiteName = PlayerPrefs.GetString("kite_4").Split('_');

        //비어 있을땐 디폴트
        if (upKiteName[0].Equals(string.Empty))
        {
            upKiteName[0] = "kite";
        }
        if (downKiteName[0].Equals(string.Empty))
        {
            downKiteName[0] = "kite";
        }
        if (leftKiteName[0].Equals(string.Empty))
        {
            leftKiteName[0] = "kite";
        }
        if (rightKiteName[0].Equals(string.Empty))
        {
            rightKiteName[0] = "kite";
        }

        // Each slot image comes from the object named prefix plus slot name. If no object matches,
        // the image and its stat text keep what they showed before.
        for (int i = 0; i < kites.Length; i++)
        {
            GameObject inst = Kite.Find("up").gameObject;

            if ((upKiteName[0] + "_up").Equals(kites[i].name))
            {
                inst.GetComponent<Image>().sprite
                    = kites[i].GetComponent<SpriteRenderer>().sprite;

                KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions[upKiteName[0] + "SetOption"]);
                Canvas.Find("energy").GetComponent<Text>().font = language.Font;
                Canvas.Find("energy").GetComponent<Text>().text = language.Lang[31];
                // A stat is the part's own value plus a saved upgrade bonus; for example, value[0]
                // 10 and energyPlus 2 show "12%".
                Canvas.Find("energyNum").GetComponent<Text>().text = (optionList.value[0] + PlayerPrefs.GetInt("energyPlus")).ToString() + "%";
            }
            inst = Kite.Find("down").gameObject;
            if ((downKiteName[0] + "_down").Equals(kites[i].name))
            {
                inst.GetComponent<Image>().sprite
                    = kites[i].GetComponent<SpriteRenderer>().sprite;

                KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions[downKiteName[0] + "SetOption"]);
                Canvas.Find("wind resist").GetComponent<Text>().font = language.Font;
                Canvas.Find("wind resist").GetComponent<Text>().text = language.Lang[34];
                // The down part supplies wind resist from value[3]; the tail image follows the
                // same prefix.
                Canvas.Find("windResistNum").GetComponent<Text>().text = (optionList.value[3] + PlayerPrefs.GetInt("windPlus")).ToString() + "%";
            }
            inst = Kite.Find("tail").gameObject;
            if ((downKiteName[0] + "_tail").Equals(kites[i].name))
            {
                inst.GetComponent<Image>().sprite
                    = kites[i].GetComponent<SpriteRenderer>().sprite;
            }
            inst = Kite.Find("left").gameObject;
            if ((leftKiteName[0] + "_left").Equals(kites[i].name))
            {
                inst.GetComponent<Image>().sprite
                    = kites[i].GetComponent<SpriteRenderer>().sprite;

                KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions[leftKiteName[0] + "SetOption"]);
                Canvas.Find("speed").GetComponent<Text>().font = language.Font;
                Canvas.Find("speed").GetComponent<Text>().text = language.Lang[32];
                Canvas.Find("speedNum").GetComponent<Text>().text = (optionList.value[1] + PlayerPrefs.GetInt("speedPlus")).ToString() + "%";
            }
            inst = Kite.Find("right").gameObject;
            if ((rightKiteName[0] + "_right").Equals(kites[i].name))
            {
                inst.GetComponent<Image>().sprite
                    = kites[i].GetComponent<SpriteRenderer>().sprite;

                KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions[rightKiteName[0] + "SetOption"]);
                Canvas.Find("fever time").GetComponent<Text>().font = language.Font;
                Canvas.Find("fever time").GetComponent<Text>().text = language.Lang[33];
                Canvas.Find("feverTimeNum").GetComponent<Text>().text = (optionList.value[2] + PlayerPrefs.GetInt("feverPlus")).ToString() + "%";
            }

            Canvas.Find("set").GetComponent<Text>().font = language.Font;
            Canvas.Find("set").GetComponent<Text>().text = language.Lang[84];

            // When all four prefixes match, the set bonus is added on top. Because this runs after
            // the slot writes in every pass, the final texts keep it, for example 10 + 2 + 5 shows
            // "17%".
            if (upKiteName[0].Equals(downKiteName[0])
                && upKiteName[0].Equals(leftKiteName[0])
                && upKiteName[0].Equals(rightKiteName[0]))
            {
                KiteOptions optionList = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions[upKiteName[0] + "SetOption"]);

                string value = string.Empty;
                
                for (int j = 0; j < 4; j++)
                {
                    value += optionList.setOptions[j] + " " + optionList.setValue[j] + "%";

                    if (j.Equals(0))
                    {
                        Canvas.Find("energyNum").GetComponent<Text>().text = (optionList.value[0] + PlayerPrefs.GetInt("energyPlus") + optionList.setValue[j]).ToString() + "%";
                    }
                    else if (j.Equals(1))
                    {
                        Canvas.Find("speedNum").GetComponent<Text>().text = (optionList.value[1] + PlayerPrefs.GetInt("speedPlus") + optionList.setValue[j]).ToString() + "%";
                    }
                    else if (j.Equals(2))
                    {
                        Canvas.Find("feverTimeNum").GetComponent<Text>().text = (optionList.value[2] + PlayerPrefs.GetInt("feverPlus") + optionList.setValue[j]).ToString() + "%";
                    }
                    else if (j.Equals(3))
                    {
                        Canvas.Find("windResistNum").GetComponent<Text>().text = (optionList.value[3] + PlayerPrefs.GetInt("windPlus") + optionList.setValue[j]).ToString() + "%";
                    }

                    if (j < 3)
                    {
                        value += "\n";
                    }
                }

                Canvas.Find("set Value").GetComponent<Text>().font = language.Font;
                Canvas.Find("set Value").GetComponent<Text>().text = value;
            }
            else
            {
                Canvas.Find("set Value").GetComponent<Text>().text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Button handler that saves the part chosen in OnInfo under "kite_&lt;slot&gt;", for example
    /// "kite_2", and hides the panel.
    /// </summary>
    public void saveKite()
    {
        PlayerPrefs.SetString("kite_" + nowChoiceWhere, nowChoiceKite);
        info.localScale = new Vector3(0, 0, 1);

        // GET request built from the saved userId, the slot and the part name; its reply is
        // checked only in WaitForRequest.
        WWW www = new WWW(main.url + "/kiteEquip.php?" +
                 "userId=" + PlayerPrefs.GetString("userId")
                 + "&kiteWhere=" + nowChoiceWhere
                 + "&kiteName=" + nowChoiceKite);

        string[] upKiteName = PlayerPrefs.GetString("kite_1").Split('_');
        string[] downKiteName = PlayerPrefs.GetString("kite_2").Split('_');
        string[] leftKiteName = PlayerPrefs.GetString("kite_3").Split('_');
        string[] rightKiteName = PlayerPrefs.GetString("kite_4").Split('_');

        // Reads the saved prefixes again after the write, so the fade plays whenever all four
        // match after this save, even if they already matched before.
        if (upKiteName[0].Equals(downKiteName[0])
                    && upKiteName[0].Equals(leftKiteName[0])
                    && upKiteName[0].Equals(rightKiteName[0]))
        {
            blahOn();
        }

        StartCoroutine(WaitForRequest(www));

        // Runs right after the request starts, so the preview updates from the local save without
        // waiting for the reply.
        KiteInit();        
    }

    /// <summary>
    /// Restarts the fade from alpha 1 at scale 0; Update carries it out.
    /// </summary>
    void blahOn()
    {
        blahOns = 1;
        Image blah = Kite.Find("blah").GetComponent<Image>();

        blah.transform.localScale = new Vector2(0,0);

        Color color = blah.color;
        color.a =  1;
        blah.color = color;

        blahScaleCnt = 0;
    }

    /// <summary>
    /// Waits for the request to finish. An empty reply sets networkError to 1 and "serverdown" sets
    /// it to 2, and each loads the "netWorkError" scene on top of the current one; any other reply
    /// is ignored.
    /// </summary>
    IEnumerator WaitForRequest(WWW www)
    {

        yield return www;

        if (www.text.Equals(string.Empty))
        {
            main.networkError = 1;
            UnityEngine.SceneManagement.SceneManager.LoadScene("netWorkError", UnityEngine.SceneManagement.LoadSceneMode.Additive); // 인터넷이랑 서버체크
        }
        else if (www.text.Equals("serverdown"))
        {
            main.networkError = 2;
            UnityEngine.SceneManagement.SceneManager.LoadScene("netWorkError", UnityEngine.SceneManagement.LoadSceneMode.Additive); // 서버 다운 체크
        }
    }

    /// <summary>
    /// Returns an upper-cased display name: "red" gives "RUBY" and "up" gives "UP", and unlisted
    /// names are only upper-cased.
    /// </summary>
    string kiteNameRtn(string kite)
    {
        if (kite.Equals("red"))
        {
            kite = "ruby";
        }
        else if (kite.Equals("yellow"))
        {
            kite = "TOPAZ";
        }
        else if (kite.Equals("green"))
        {
            kite = "EMERALD";
        }
        else if (kite.Equals("blue"))
        {
            kite = "SAPPHIRE";
        }
        else if (kite.Equals("korean"))
        {
            kite = "shield";
        }

        return kite.ToUpper();
    }

    /// <summary>
    /// Hides the panel and rebuilds from the saved parts, discarding any unsaved preview.
    /// </summary>
    public void Close()
    {
        info.localScale = new Vector3(0, 0, 1);
        KiteInit();
    }
}
