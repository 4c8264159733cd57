/*
 * Checks the coin and diamond shops. Buying goes through the server, and prices come out of the
 * saved diamonds or coins. A shortfall opens the notDia or notCoin canvas, a missing server counts
 * as a network error, and in-app purchases grant only once paid. Requests are read back from
 * Play.server.requests with an empty userId.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void J2_shop_buys_through_the_server_and_warns_of_too_few_diamonds_or_coins()
    {
        Play.Start("{\"started\":1,\"diamond\":30,\"coin\":30000}");
        Game.Load("shop");
        Assert.Equal("SHOP", Play.Text("shopTitle"));
        Assert.Equal("30,000", Play.Text("shopCanvas/coin"));
        Assert.Equal(language.usLang[12], Play.Text("boxDesc"));
        Assert.Equal("PURCHASE", Play.Text("itembox 1/label"));

        // Choosing an item only opens the purchase window with its price and currency sprite.
        // purchaseGo sends the request, and the frame after applies it.
        Game.Click("shop", "purchase", "itembox 1");
        Assert.True(Play.Shown("purchaseWindow"));
        Assert.Equal("25", Play.Text("prices"));
        Assert.Equal("diamond", Play.Sprite("TypeSprite"));
        Game.Click("shop", "purchaseGo");
        Game.Frames(1);
        // The item name is URL-encoded in the query, so its space becomes %20.
        Assert.Contains("/purchase.php?userId=&item=itembox%201", Play.server.requests);
        // itembox 1 costs 25 of the 30 diamonds and grants one box.
        Assert.Equal(5, PlayerPrefs.GetInt("diamond"));
        Assert.Equal(1, PlayerPrefs.GetInt("box"));
        Assert.True(Play.Shown("Complete"));
        Assert.Equal("COMPLETE", Play.Text("Complete"));

        Game.Click("shop", "purchase", "warp 1");
        Assert.Equal("coin", Play.Sprite("TypeSprite"));
        Game.Click("shop", "purchaseGo");
        Game.Frames(1);
        // warp 1 costs 200 coins and grants one dash.
        Assert.Equal(29800, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("dash"));
        Game.Click("shop", "purchaseClose");

        Game.Click("shop", "purchase", "itembox 1");
        Game.Click("shop", "purchaseGo");
        Game.Frames(1);
        // With 5 diamonds left, a second box is refused: only notDia opens, and the box count
        // stays 1.
        Assert.True(Play.Get<Canvas>("notDia").enabled);
        Assert.False(Play.Get<Canvas>("notCoin").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("box"));
        Game.Click("shop", "purchaseClose");
        Assert.False(Play.Get<Canvas>("notDia").enabled);
        Assert.False(Play.Shown("purchaseWindow"));

        PlayerPrefs.SetInt("coin", 100);
        Game.Click("shop", "purchase", "potion 30");
        Game.Click("shop", "purchaseGo");
        Game.Frames(1);
        // Buying potion 30 with 100 coins opens only notCoin and grants no potion.
        Assert.True(Play.Get<Canvas>("notCoin").enabled);
        Assert.False(Play.Get<Canvas>("notDia").enabled);
        Assert.Equal(100, PlayerPrefs.GetInt("coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("potion"));
        Game.Click("shop", "purchaseClose");
        Assert.False(Play.Get<Canvas>("notCoin").enabled);

        Game.Click("shop", "gotoDiaShop");
        Assert.True(Play.Loaded("diaShop"));
    }

    [Fact]
    public void J2_no_server_is_a_network_error()
    {
        Play.Start("{\"started\":1,\"diamond\":30}");
        // FreePort stops its listener before returning, so nothing answers on this port.
        main.url = "http://localhost:" + Play.FreePort();
        Game.Load("shop");
        Game.Click("shop", "purchase", "itembox 1");
        Game.Click("shop", "purchaseGo");
        Game.Frames(2);
        // The failed request sets networkError, loads the netWorkError scene and spends no
        // diamonds.
        Assert.Equal(1, main.networkError);
        Assert.True(Play.Loaded("netWorkError"));
        Assert.Equal(30, PlayerPrefs.GetInt("diamond"));
    }

    [Fact]
    public void J3_diamond_shop_sends_a_pending_purchase_grants_nothing_unpaid_and_a_paid_pack()
    {
        Play.Start("{\"started\":1,\"coin\":5,\"inAppPurchase_last\":\"diamond500\"}");
        Game.Load("diaShop");
        Game.Frames(1);
        // A purchase left in inAppPurchase_last is sent on entering the diamond shop and then
        // cleared.
        Assert.Contains("/inAppPurchase.php?userId=&item=diamond500", Play.server.requests);
        Assert.Equal("", PlayerPrefs.GetString("inAppPurchase_last"));
        Assert.Equal(language.usLang[67], Play.Text("firstpack/title"));
        Assert.Equal("0.99", Play.Text("firstpack/price"));
        Assert.Equal("2.99", Play.Text("diamon300/price"));
        Assert.Equal("USD", Play.Text("diamond100/moneyType"));
        Assert.Equal("5", Play.Text("coinText"));

        Game.Click("InAppPurchaser", "BuyProductID", "diamond100");
        // Without payment the purchase fails and nothing is granted. diamond7 is not a product and
        // restore is refused, and each case is only logged.
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'diamond100'", Play.log.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("diamond"));
        Game.Click("InAppPurchaser", "BuyProductID", "diamond7");
        Assert.Contains("Not purchasing product", Play.log.ToString());
        Game.Click("InAppPurchaser", "RestorePurchase");
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Play.log.ToString());

        UnityEngine.Purchasing.UnityPurchasing.MakeNextPurchasePaid();
        Game.Click("InAppPurchaser", "BuyProductID", "firstpack");
        Game.Frames(1);
        // A paid firstpack grants 400 diamonds, 30000 coins on top of the 5 already saved, and 30
        // boxes. It reports to the server and leaves nothing pending.
        Assert.Equal(400, PlayerPrefs.GetInt("diamond"));
        Assert.Equal(30005, PlayerPrefs.GetInt("coin"));
        Assert.Equal(30, PlayerPrefs.GetInt("box"));
        Assert.Contains("/inAppPurchase.php?userId=&item=firstpack", Play.server.requests);
        Assert.Equal("", PlayerPrefs.GetString("inAppPurchase_last"));
        Assert.Equal("400", Play.Text("diaText"));
    }
}
