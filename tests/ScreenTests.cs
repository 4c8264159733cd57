/*
 * Checks the random box and upgrade screens against the save and the server. Play.Answer makes the
 * server reply with one fixed text, which the box screen takes as the prize. Play.Reopen closes
 * and reloads a scene so each box draw starts fresh.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void J4_random_box_grants_and_shows_a_kite_part_or_an_item_and_none_without_boxes()
    {
        Play.Start("{\"started\":1,\"box\":3,\"coin\":7}");
        // The reply "kite-red_1" grants the part red_1 and uses up one box. "coin-500" further
        // down adds 500 coins instead.
        Play.Answer("kite-red_1");
        Game.Load("boxOpen");
        Game.Frames(1);
        Assert.Equal(1, Play.Played("boxOPEN"));
        Assert.Equal(2, PlayerPrefs.GetInt("box"));
        Assert.Equal(1, PlayerPrefs.GetInt("red_1"));
        Assert.Equal("RUBY", Play.Text("ItemName"));
        // The option text is a direction line followed by the option and its percent, so red_2
        // gives DOWN with WIND RESISTANCE.
        Assert.Equal("UP\nENERGY +10%", Play.Text("Option"));
        Assert.Equal("red_up", Play.Sprite("BOX"));
        Assert.True(Play.Shown("ItemName"));

        Play.Answer("kite-red_2");
        Play.Reopen("boxOpen");
        Assert.Equal("DOWN\nWIND RESISTANCE +10%", Play.Text("Option"));

        Play.Answer("coin-500");
        Play.Reopen("boxOpen");
        Assert.Equal(507, PlayerPrefs.GetInt("coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("box"));
        Assert.Equal("COIN", Play.Text("ItemName"));
        Assert.Equal("+500\n", Play.Text("Option"));
        Assert.Equal("coin", Play.Sprite("BOX"));

        Play.Reopen("boxOpen");
        // With no boxes left, the noBox canvas replaces the box screen.
        Assert.True(Play.Get<Canvas>("noBox").enabled);
        Assert.False(Play.Get<Canvas>("boxOpen").enabled);

        Game.Click("boxOPEN", "sceneOpen", "shop");
        Assert.True(Play.Loaded("shop"));
        Assert.False(Play.Loaded("boxOpen"));
    }

    [Fact]
    public void J5_upgrade_costs_500_then_1000_a_level_and_too_few_coins_shows_notCoin()
    {
        Play.Start("{\"started\":1,\"coin\":1600,\"missileTrunk\":2,\"missilePlus\":1,\"warpTrunk\":1}");
        Game.Load("upgrade");
        Assert.Equal("UPGRADE", Play.Text("Title"));
        Assert.Equal("1600", Play.Text("upgradeCanvas/coinText"));
        // The missile count shown is missileTrunk 2 plus missilePlus 1.
        Assert.Equal("3", Play.Text("missile/TextNum"));
        Assert.Equal("1", Play.Text("warp/TextNum"));
        Assert.Equal("+ 0", Play.Text("energy/TextPlus"));
        Assert.Equal("500", Play.Text("energy/TextPrice"));

        Game.Click("upgrade", "purchaseUpgrade", "energyPlus");
        // Level 0 costs 500: 1600 coins become 1100, the level is saved, the server is told and
        // the next price reads 1000. Level 1 then leaves 100 coins and the price reads 2000.
        Assert.Equal(1100, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("energyPlus"));
        Assert.Equal(1, Play.Played("upgradeSound"));
        Assert.Equal("+ 1", Play.Text("energy/TextPlus"));
        Assert.Equal("1000", Play.Text("energy/TextPrice"));
        Assert.Contains("/upgrage.php?userId=&type=energyPlus", Play.server.requests);

        Game.Click("upgrade", "purchaseUpgrade", "energyPlus");
        Assert.Equal(100, PlayerPrefs.GetInt("coin"));
        Assert.Equal("2000", Play.Text("energy/TextPrice"));

        Game.Click("upgrade", "purchaseUpgrade", "energyPlus");
        // 100 coins cannot pay 2000, so notCoin shows and neither the coins nor the level change.
        Assert.True(Play.Shown("notCoin"));
        Assert.Equal(100, PlayerPrefs.GetInt("coin"));
        Assert.Equal(2, PlayerPrefs.GetInt("energyPlus"));
        Game.Click("upgrade", "closeNotCoin");
        Assert.False(Play.Shown("notCoin"));

        Game.Click("upgrade", "OpenShop");
        Assert.True(Play.Loaded("shop"));
    }
}
