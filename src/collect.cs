/*
 * Builds the collection screen. Every item slot is first reset to the placeholder sprite with a
 * "???" label. Then each slot whose four saved flags all equal 1 gets the matching sprite from the
 * scene and a localized name. All of this happens once in Start. The font and string table are
 * read from language, so that class must have filled them beforehand. Unlock state comes only from
 * PlayerPrefs keys "<item>_1" to "<item>_4", and sprites come from scene objects tagged
 * "kiteLists" whose names are the item name in upper case.
 */
using UnityEngine;
using UnityEngine.UI;

public class collect : MonoBehaviour {
    public Text collectTitle;
    /// <summary>
    /// Copies of language.Font and language.Lang, refreshed in Start; the unlock blocks below read
    /// language directly instead of these.
    /// </summary>
    public static Font Font;
    public static string[] Lang;
    /// <summary>
    /// Placeholder sprite for locked slots. Start also reuses it as a scratch variable, so once any
    /// unlocked item's sprite has been found it no longer holds the placeholder.
    /// </summary>
    public Sprite q;

    /// <summary>
    /// Each slot Image needs a child at index 0 with a Text component, because Start writes the
    /// label there; without that child or component the label writes fail.
    /// </summary>
    public Image red, yellow, green, blue;
    public Image cloud, wind, balloon;
    public Image coin, potion, magnet, speed, moon, star, korean;


    // Use this for initialization
    void Start () {
        // Read before any label is set; language.Font and language.Lang must already be loaded, or
        // the index reads below fail.
        Font = language.Font;
        Lang = language.Lang;
        // Index 9 of the string table fills the heading text.
        collectTitle.text = Lang[9];
        collectTitle.font = Font;

        // Every slot is reset to the locked look first, so a slot keeps the placeholder and "???"
        // unless its unlock block below overrides it.
        red.sprite = q;
        red.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        yellow.sprite = q;
        yellow.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        green.sprite = q;
        green.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        blue.sprite = q;
        blue.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        cloud.sprite = q;
        cloud.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        wind.sprite = q;
        wind.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        balloon.sprite = q;
        balloon.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        coin.sprite = q;
        coin.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        potion.sprite = q;
        potion.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        magnet.sprite = q;
        magnet.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        speed.sprite = q;
        speed.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        moon.sprite = q;
        moon.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        star.sprite = q;
        star.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";

        // Fourteen slots get this reset, one for each of the fourteen unlock blocks that follow.
        korean.sprite = q;
        korean.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = "???";


        // Looked up once and shared by every item block. If nothing carries the tag, the array is
        // empty, no sprite is found, and an unlocked slot gets whatever sprite q already holds.
        GameObject[] g = GameObject.FindGameObjectsWithTag("kiteLists");
        /* Red */
        if (PlayerPrefs.GetInt("red_1").Equals(1))
        {
            // The nested checks require all four saved flags to equal 1. PlayerPrefs.GetInt
            // returns 0 for a key that was never saved, so a missing flag keeps the slot locked.
            // Example: red_1 to red_3 saved as 1 with red_4 absent leaves red showing "???".
            if (PlayerPrefs.GetInt("red_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("red_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("red_4").Equals(1))
                    {
                        // Scans every tagged object and keeps the last one whose name equals
                        // "RED"; if two objects share that name, the later one in the array wins.
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("RED"))
                            {
                                // Only the sprite is taken from the found object's Image; a
                                // tagged, matching object without an Image makes this read fail.
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        // If no object matched, q still holds either the placeholder or the sprite
                        // found for an earlier unlocked item, and the slot shows that.
                        red.sprite = q;
                        // The reset above changed only the label's text, so the font is applied
                        // here, where the localized name goes in.
                        red.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        // Indices 17 to 23 label red, yellow, green, blue, cloud, wind and
                        // balloon, in that order.
                        red.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[17];
                    }
                }
            }
        }

        /* Yellow */
        if (PlayerPrefs.GetInt("yellow_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("yellow_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("yellow_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("yellow_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            // "yellow".ToUpper() gives "YELLOW", so scene objects must be named in
                            // capitals, as with the "RED" literal above.
                            if (g[i].name.Equals("yellow".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        yellow.sprite = q;
                        yellow.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        yellow.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[18];
                    }
                }
            }
        }

        /* Green */
        if (PlayerPrefs.GetInt("green_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("green_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("green_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("green_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("green".ToUpper()))
                            {
                                // The same scratch-variable rule applies: the green slot takes the
                                // last "GREEN" match, or q's earlier value when there is none.
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        green.sprite = q;
                        green.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        green.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[19];
                    }
                }
            }
        }

        /* Blue */
        if (PlayerPrefs.GetInt("blue_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("blue_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("blue_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("blue_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("blue".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        blue.sprite = q;
                        blue.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        blue.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[20];
                    }
                }
            }
        }

        /* cloud */
        if (PlayerPrefs.GetInt("cloud_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("cloud_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("cloud_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("cloud_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("cloud".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        cloud.sprite = q;
                        cloud.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        cloud.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[21];
                    }
                }
            }
        }

        /* wind */
        if (PlayerPrefs.GetInt("wind_1") == 1 && PlayerPrefs.GetInt("wind_2") == 1 && PlayerPrefs.GetInt("wind_3") == 1 && PlayerPrefs.GetInt("wind_4") == 1)
        {
            // Here the four flags are tested in one && chain; evaluation stops at the first flag
            // that is not 1, just as the nested ifs in the other blocks do.
            for (int i = 0; i < g.Length; i++)
            {
                if (g[i].name == "wind".ToUpper())
                {
                    q = g[i].GetComponent<Image>().sprite;
                }
            }
            wind.sprite = q;
            wind.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
            wind.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[22];
        }

        /* balloon */
        if (PlayerPrefs.GetInt("balloon_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("balloon_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("balloon_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("balloon_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("balloon".ToUpper()))
                            {
                                // Every block follows the same order: find the sprite, assign it,
                                // then set the font before the text.
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        balloon.sprite = q;
                        balloon.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        balloon.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[23];
                    }
                }
            }
        }

        /* coin */
        if (PlayerPrefs.GetInt("coin_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("coin_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("coin_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("coin_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("coin".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        coin.sprite = q;
                        coin.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        // From here on the string indices do not follow slot order: speed 24,
                        // magnet 25, potion 26, coin 27, moon 28, star 29, korean 30.
                        coin.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[27];
                    }
                }
            }
        }

        /* potion */
        if (PlayerPrefs.GetInt("potion_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("potion_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("potion_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("potion_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("potion".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        potion.sprite = q;
                        potion.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        potion.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[26];
                    }
                }
            }
        }

        /* magnet */
        if (PlayerPrefs.GetInt("magnet_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("magnet_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("magnet_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("magnet_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("magnet".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        magnet.sprite = q;
                        magnet.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        magnet.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[25];
                    }
                }
            }
        }

        /* speed */
        if (PlayerPrefs.GetInt("speed_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("speed_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("speed_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("speed_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("speed".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        speed.sprite = q;
                        speed.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        speed.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[24];
                    }
                }
            }
        }

        /* moon */
        if (PlayerPrefs.GetInt("moon_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("moon_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("moon_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("moon_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("moon".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        moon.sprite = q;
                        moon.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        // Moon, star and korean take indices 28, 29 and 30, continuing after
                        // coin's 27.
                        moon.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[28];
                    }
                }
            }
        }

        /* star */
        if (PlayerPrefs.GetInt("star_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("star_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("star_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("star_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("star".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        star.sprite = q;
                        star.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        star.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[29];
                    }
                }
            }
        }

        /* korean */
        if (PlayerPrefs.GetInt("korean_1").Equals(1))
        {
            if (PlayerPrefs.GetInt("korean_2").Equals(1))
            {
                if (PlayerPrefs.GetInt("korean_3").Equals(1))
                {
                    if (PlayerPrefs.GetInt("korean_4").Equals(1))
                    {
                        for (int i = 0; i < g.Length; i++)
                        {
                            if (g[i].name.Equals("korean".ToUpper()))
                            {
                                q = g[i].GetComponent<Image>().sprite;
                            }
                        }
                        korean.sprite = q;
                        korean.GetComponent<Transform>().GetChild(0).GetComponent<Text>().font = language.Font;
                        // Nothing after this block touches the slots, and Update does nothing, so
                        // the screen shows unlock state as of Start only; flags saved later appear
                        // only when this component is created again.
                        korean.GetComponent<Transform>().GetChild(0).GetComponent<Text>().text = language.Lang[30];
                    }
                }
            }
        }





    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
