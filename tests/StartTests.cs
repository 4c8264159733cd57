/*
 * Checks the title screen and scene handling. The first-start alert appears once per save file,
 * and the menu language follows the UI culture. The unload scene returns to mainScene in its
 * first-run state, and close buttons unload their scene after eight frames.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void J1_menu_title_and_the_first_start_alert_once_per_save()
    {
        string save = Play.Start();
        Assert.Equal(language.usLang[0], Play.Text("title"));
        Assert.Equal("FLY", Play.Text("fly"));
        Assert.Equal("SHOP", Play.Text("shop"));
        Assert.Equal(1, main.titleOn);
        Assert.True(Play.Get<Canvas>("titleCanvas").enabled);
        Assert.True(Play.Get<Canvas>("alertCanvas").enabled);
        Assert.Equal("FIRST DATE", Play.Text("alertTitle"));
        Assert.Equal(language.usLang[11], Play.Text("alertDesc"));
        Assert.Equal("firstBosang", Play.Sprite("alertImage"));

        // Dismissing the alert clears its title and resets the image to Empty.
        Game.Click("language", "alertOff");
        Assert.False(Play.Get<Canvas>("alertCanvas").enabled);
        Assert.Equal("", Play.Text("alertTitle"));
        Assert.Equal("Empty", Play.Sprite("alertImage"));

        // Starting again from the same save file stands for a relaunch, so the alert is not shown
        // a second time.
        Play.Start(saveFile: save);
        Assert.Equal(0, main.firstStart);
        Assert.False(Play.Get<Canvas>("alertCanvas").enabled);
        Assert.Equal("", Play.Text("alertTitle"));
    }

    [Theory]
    [InlineData("ko-KR", "날리기", "KRW")]
    [InlineData("fr-FR", "FLY", "USD")]
    public void J1_menu_in_korean_for_korean_and_in_english_for_any_other_language(string culture, string fly, string money)
    {
        CultureInfo before = CultureInfo.CurrentUICulture;
        // The culture is set before Play.Start so the game starts under it. It is restored in
        // finally so later tests still see the old one.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            Play.Start();
            Assert.Equal(culture == "ko-KR" ? language.koLang[0] : language.usLang[0], Play.Text("title"));
            Assert.Equal(fly, Play.Text("fly"));
            // A Korean culture shows KRW prices, and any other culture shows USD.
            Assert.Equal(money, language.moneyType);
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }

    [Fact]
    public void J1_the_scene_holding_unload_leads_to_mainScene_which_begins_from_the_first_run_state()
    {
        Play.Start();
        Game.Click("ready", "SetActive", "true");
        Play.FramesUntil(() => main.makeBoss == 1);
        Game.Touch("kite", "dragon(Clone)");
        // Loading unload in the middle of a run swaps in mainScene with the run state back at its
        // start values, while the camera is still above 50.
        Game.Load("unload");
        Assert.True(Play.Loaded("mainScene"));
        Assert.False(Play.Loaded("unload"));
        Assert.Equal(0, main.titleOn);
        Assert.Equal(0, main.startGameOn);
        Assert.Equal(0, ready.EnemyGo);
        Assert.Equal(0, main.makeBoss);
        Assert.Equal(100f, main.energy);
        Assert.True(Game.Find("Main Camera").transform.position.y > 50f);

        // Within 300 frames the camera is back at 0 and the title shows, and a new run again
        // reaches the boss near meter 4000.
        Play.FramesUntil(() => main.titleOn == 1, 300);
        Assert.Equal(0f, Game.Find("Main Camera").transform.position.y);
        Assert.True(Play.Get<Canvas>("titleCanvas").enabled);
        Game.Click("ready", "SetActive", "true");
        Play.FramesUntil(() => main.makeBoss == 1);
        Assert.InRange(main.meter, 4000f, 4010f);
    }

    [Fact]
    public void J9_close_sounds_then_unloads_eight_frames_later_reopen_and_iapClose()
    {
        Play.Start();
        Game.Load("shop");
        Game.Click("close", "unloadLevel", "shop");
        Assert.Equal(1, Play.Played("close"));
        // The close sound plays at once, yet the scene stays loaded for 7 frames and goes on the
        // eighth.
        Game.Frames(7);
        Assert.True(Play.Loaded("shop"));
        Game.Frames(1);
        Assert.False(Play.Loaded("shop"));
        foreach (string scene in new[] { "community", "netWorkError" })
        {
            Game.Load(scene);
            Game.Click("close", "unloadLevel", scene);
            Assert.Equal(1, Play.Played("close"));
            Game.Frames(8);
            Assert.False(Play.Loaded(scene));
        }

        // reloadScenes loads the named scene again.
        Game.Click("unloadScene", "reloadScenes", "shop");
        Assert.True(Play.Loaded("shop"));
        Assert.Equal("SHOP", Play.Text("shopTitle"));

        Game.Click("close", "iapClose");
        Assert.False(Play.Get<Canvas>("shopCanvas").enabled);
    }
}
