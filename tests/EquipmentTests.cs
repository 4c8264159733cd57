/*
 * Checks the equipment and collection screens against a save that holds every red and blue kite
 * part, one moon part and energyPlus 2. The first test taps parts to read their info and equips
 * parts to read the stat totals and the full-set bonus. It then reopens the screen and puts a
 * plain part back. The second test checks which kites the collection names.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EquipmentTests
{
    /// <summary>
    /// Red and blue have all four parts and so make full sets; moon has only moon_2, so it doesn't.
    /// </summary>
    const string save = "{\"started\":1,\"energyPlus\":2,\"red_1\":1,\"red_2\":1,\"red_3\":1,\"red_4\":1,"
        + "\"blue_1\":1,\"blue_2\":1,\"blue_3\":1,\"blue_4\":1,\"moon_2\":1}";

    [Fact]
    public void J6_equipment_rows_part_taps_stats_with_and_without_a_full_set_and_a_second_opening()
    {
        Play.Start(save);
        Game.Load("equipment");
        Assert.Equal("EQUPMENT", Play.Text("EquipmentTitle"));
        Assert.Equal(4, Game.Find("Content").transform.childCount);
        Assert.Equal("red_up", Play.Sprite("kiteItems(Clone)#2/up"));
        Assert.Equal("moon_down", Play.Sprite("kiteItems(Clone)#4/down"));
        // Before anything is equipped, energyPlus 2 alone gives 2%.
        Assert.Equal("2%", Play.Text("energyNum"));

        Game.Click("kiteItems(Clone)#2/up", "ThisItemClick");
        Assert.True(Play.Shown("equipmentCanvas/info"));
        Assert.Equal("red_up", Play.Sprite("equipmentCanvas/kite/up"));
        Assert.Equal("RUBY", Play.Text("kiteNAME"));
        Assert.Equal("UP", Play.Text("where"));
        Assert.Equal("ENERGY", Play.Text("info/option"));
        Assert.Equal("10%", Play.Text("optionValue"));
        // Equipping the ruby up part stores it under kite_1 and adds its 10% to give 12%. No set
        // bonus shows yet, and the choice goes to the server with an empty userId.
        Game.Click("kiteItems(Clone)#2/up", "saveKite");
        Assert.Equal("red_up", PlayerPrefs.GetString("kite_1"));
        Assert.Equal("12%", Play.Text("energyNum"));
        Assert.Equal("", Play.Text("set Value"));
        Assert.Contains("/kiteEquip.php?userId=&kiteWhere=1&kiteName=red_up", Play.server.requests);

        Game.Click("kiteItems(Clone)#2/down", "ThisItemClick");
        Assert.Equal("WIND RESISTANCE", Play.Text("info/option"));
        foreach (string part in new[] { "down", "left", "right" })
        {
            Game.Click("kiteItems(Clone)#2/" + part, "ThisItemClick");
            Game.Click("kiteItems(Clone)#2/" + part, "saveKite");
        }
        // With all four red parts on, energy is 2 + 10 from the up part + the 5% set bonus = 17%,
        // and the set text lists the bonus for each stat.
        Assert.Equal("17%", Play.Text("energyNum"));
        Assert.Equal("20%", Play.Text("speedNum"));
        Assert.Equal("15%", Play.Text("feverTimeNum"));
        Assert.Equal("15%", Play.Text("windResistNum"));
        Assert.Equal("ENERGY 5%\nSPEED 10%\nFEVER CHARGING 5%\nWIND RESISTANCE 5%", Play.Text("set Value"));
        Assert.True(Play.Get<Image>("equipmentCanvas/kite/blah").color.a < 1);
        Assert.True(Play.Shown("equipmentCanvas/kite/blah"));

        Game.Click("kiteItems(Clone)#3/up", "ThisItemClick");
        Game.Click("kiteItems(Clone)#3/up", "Close");
        Assert.False(Play.Shown("equipmentCanvas/info"));

        // Reopening must log no exception and must keep both the equipped stats and the four rows.
        Play.Reopen("equipment");
        Assert.DoesNotContain("Exception", Play.log.ToString());
        Assert.Equal("17%", Play.Text("energyNum"));
        Assert.Equal(4, Game.Find("Content").transform.childCount);

        // Putting the plain kite's up part back breaks the set and loses both ruby's 10% and the
        // 5% bonus, so energy drops from 17% to 2%.
        Game.Click("kiteItems(Clone)/up", "ThisItemClick");
        Assert.Equal("kite_up", Play.Sprite("equipmentCanvas/kite/up"));
        Assert.Equal("KITE", Play.Text("kiteNAME"));
        Game.Click("kiteItems(Clone)/up", "saveKite");
        Assert.Equal("kite_up", PlayerPrefs.GetString("kite_1"));
        Assert.Equal("2%", Play.Text("energyNum"));
    }

    [Fact]
    public void J7_collection_shows_each_full_kite_and_question_marks_for_the_rest()
    {
        Play.Start(save);
        Game.Load("collection");
        Assert.Equal("COLLECTION", Play.Text("collectTitle"));
        // Only full sets show their kite sprite and name; moon, with one part, and yellow, with
        // none, show the q sprite and ???.
        Assert.Equal("red_kite", Play.Sprite("collectionCanvas/red"));
        Assert.Equal("RUBY", Play.Text("collectionCanvas/red/name"));
        Assert.Equal("blue_kite", Play.Sprite("collectionCanvas/blue"));
        Assert.Equal("SAPPHIRE", Play.Text("collectionCanvas/blue/name"));
        Assert.Equal("q", Play.Sprite("collectionCanvas/moon"));
        Assert.Equal("???", Play.Text("collectionCanvas/moon/name"));
        Assert.Equal("???", Play.Text("collectionCanvas/yellow/name"));
    }
}
