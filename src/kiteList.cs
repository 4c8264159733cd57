/*
 * Builds a static table of kite option records serialized to JSON when the component starts, and
 * offers a static reset of integer PlayerPrefs entries. Start reads the localized string array
 * from language.Lang. It then refills one reused KiteOptions object field by field and stores a
 * JsonUtility snapshot of it under a fixed key, fifteen times. setKitePrefs does not touch that
 * table: it walks main.kiteGameName and writes zero to four PlayerPrefs keys per name.
 * language.Lang must already hold at least 87 strings before Start runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class kiteList : MonoBehaviour
{
    /// <summary>
    /// Maps a kite key such as "redSetOption" to a JSON string of its KiteOptions. Being static, it
    /// outlives scene reloads, so Start clears it before filling it again.
    /// </summary>
    public static Dictionary<string, string> setOptions = new Dictionary<string, string>();
    /// <summary>
    /// Set in Start from language.Lang. Indices 17 to 48 and 85 to 86 supply the names,
    /// descriptions and option labels below.
    /// </summary>
    public static string[] Lang;

    void Start()
    {
        // If language.Lang is null or has fewer than 87 entries, the first indexing (Lang[85])
        // throws before any Add, so the table stays empty after the Clear.
        Lang = language.Lang;
        // Dictionary.Add throws ArgumentException on an existing key, so a second Start without
        // this Clear would fail on the first Add.
        setOptions.Clear();
        // One instance is reused for every entry. ToJson turns the current field values into a
        // string, so later changes to the object do not alter entries already added. Each block
        // overwrites all six fields it uses, so no value carries over from the previous kite.
        KiteOptions kiteSetOption = new KiteOptions();
        kiteSetOption.name = Lang[85];
        kiteSetOption.desc = Lang[86];
        // The four labels Lang[31] to Lang[34] pair by index with the four ints in value, and
        // likewise setOptions with setValue. Every entry uses the same labels in both lists.
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        // This first record is all zeros and takes its name and description from Lang[85] and
        // Lang[86], outside the range used by the kite records that follow.
        kiteSetOption.value = new List<int>() { 0, 0, 0, 0 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 0, 0, 0, 0 };
        setOptions.Add("kiteSetOption", JsonUtility.ToJson(kiteSetOption));
        // Kite records take their name from Lang[17 + k] and their description from Lang[35 + k],
        // with k running from 0 for red to 13 for korean. For example, coin is k = 10, giving
        // Lang[27] and Lang[45].
        kiteSetOption.name = Lang[17];
        kiteSetOption.desc = Lang[35];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        // value repeats one tier across all four slots: 10 for red to blue, 20 for cloud to
        // balloon, 30 for speed to coin, and 50 for moon to korean.
        kiteSetOption.value = new List<int>() { 10, 10, 10, 10 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        // In every record, each setValue element is at most the value element at the same index.
        // Here red raises slot 2 to the tier value of 10 and leaves the rest at 5.
        kiteSetOption.setValue = new List<int>() { 5, 10, 5, 5 };
        setOptions.Add("redSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[18];
        kiteSetOption.desc = Lang[36];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 10, 10, 10, 10 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 5, 5, 10, 5 };
        setOptions.Add("yellowSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[19];
        kiteSetOption.desc = Lang[37];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 10, 10, 10, 10 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 10, 5, 5, 5 };
        setOptions.Add("greenSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[20];
        kiteSetOption.desc = Lang[38];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 10, 10, 10, 10 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 5, 5, 5, 10 };
        setOptions.Add("blueSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[21];
        kiteSetOption.desc = Lang[39];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        // In the 20 tier, two slots reach the tier value and two sit at 10. Cloud uses slots 2 and
        // 4, wind slots 1 and 4, balloon slots 3 and 4.
        kiteSetOption.value = new List<int>() { 20, 20, 20, 20 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 10, 20, 10, 20 };
        setOptions.Add("cloudSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[22];
        kiteSetOption.desc = Lang[40];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 20, 20, 20, 20 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 20, 10, 10, 20 };
        setOptions.Add("windSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[23];
        kiteSetOption.desc = Lang[41];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 20, 20, 20, 20 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 10, 10, 20, 20 };
        setOptions.Add("balloonSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[24];
        kiteSetOption.desc = Lang[42];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        // In the 30 tier, one slot reaches 30 and the other three stay at 20.
        kiteSetOption.value = new List<int>() { 30, 30, 30, 30 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 30, 20, 20, 20 };
        setOptions.Add("speedSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[25];
        kiteSetOption.desc = Lang[43];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 30, 30, 30, 30 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 20, 20, 20, 30 };
        setOptions.Add("magnetSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[26];
        kiteSetOption.desc = Lang[44];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 30, 30, 30, 30 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 20, 30, 20, 20 };
        setOptions.Add("potionSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[27];
        kiteSetOption.desc = Lang[45];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 30, 30, 30, 30 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 20, 20, 30, 20 };
        setOptions.Add("coinSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[28];
        kiteSetOption.desc = Lang[46];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 50, 50, 50, 50 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        // The 50 tier follows no single pattern: moon alternates 50 and 30, star mixes 20, 30 and
        // 50, and korean matches value in all four slots.
        kiteSetOption.setValue = new List<int>() { 50, 30, 50, 30 };
        setOptions.Add("moonSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[29];
        kiteSetOption.desc = Lang[47];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 50, 50, 50, 50 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 20, 50, 30, 50 };
        setOptions.Add("starSetOption", JsonUtility.ToJson(kiteSetOption));
        kiteSetOption.name = Lang[30];
        kiteSetOption.desc = Lang[48];
        kiteSetOption.options = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.value = new List<int>() { 50, 50, 50, 50 };
        kiteSetOption.setOptions = new List<string>() { Lang[31], Lang[32], Lang[33], Lang[34] };
        kiteSetOption.setValue = new List<int>() { 50, 50, 50, 50 };
        setOptions.Add("koreanSetOption", JsonUtility.ToJson(kiteSetOption));
    }
    
    /// <summary>
    /// Resets four integer keys per entry of main.kiteGameName. An empty array writes nothing, and
    /// a null one throws on Length.
    /// </summary>
    public static void setKitePrefs()
    {
        for (int i = 0; i < main.kiteGameName.Length; i++)
        {
            // Keys are the name plus "_1" to "_4"; for a name N this writes N_1, N_2, N_3 and N_4
            // as 0. PlayerPrefs.Save is not called here, so Unity writes them to disk on its own
            // schedule, such as on a normal quit.
            PlayerPrefs.SetInt(main.kiteGameName[i] + "_1", 0);
            PlayerPrefs.SetInt(main.kiteGameName[i] + "_2", 0);
            PlayerPrefs.SetInt(main.kiteGameName[i] + "_3", 0);
            PlayerPrefs.SetInt(main.kiteGameName[i] + "_4", 0);
        }
    }
}
