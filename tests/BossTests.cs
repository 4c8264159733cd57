/*
 * Plays the boss fight and the scenery through the game's own scripts, one frame at a time. Each
 * test starts a game from a JSON string of saved values, taps buttons by calling their handlers,
 * steps frames until a condition holds, and then checks positions, counters in main and saved
 * values. The first test follows one boss from its rise to its death. The second sets the kill
 * count so that a planet is found and then the ending opens. The third checks scrolling, moving
 * props and the captions in English and in Korean.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BossTests
{
    /// <summary>
    /// Gives the first object in the host's list whose name is the prefab name plus (Clone), or
    /// null if none exists yet; the FramesUntil waits below rely on that null.
    /// </summary>
    static GameObject Clone(string name)
    {
        return Host.Objects.FirstOrDefault(o => o.name == name + "(Clone)");
    }

    static GameObject Boss() { return Game.Find("dragon(Clone)"); }

    [Fact]
    public void J16_boss_rises_drifts_fires_takes_kite_missile_damage_and_dies_at_its_threshold()
    {
        Play.Start("{\"started\":1,\"missileTrunk\":2}");
        Game.Click("ready", "SetActive", "true");
        Play.FramesUntil(() => Boss() != null);
        GameObject boss = Boss();
        float y = boss.transform.localPosition.y;
        // The boss rises while it enters, and boss mode must stay off until the entrance ends,
        // which the next wait allows up to 110 frames for.
        Game.Frames(100);
        Assert.True(boss.transform.localPosition.y > y);
        Assert.Equal(0, main.bossModeOn);
        Play.FramesUntil(() => main.bossModeOn == 1, 110);
        Assert.Equal(200, main.drangonReady);
        // Once fighting, the boss has no parent and hovers between 3 and 5 world units above the
        // kite.
        Assert.Null(boss.transform.parent);
        Assert.InRange(boss.transform.position.y - Game.Find("kite").transform.position.y, 3f, 5f);
        Play.FramesUntil(() => Clone("enemyMissile_1") != null, 20);
        Vector3 shot = Clone("enemyMissile_1").transform.position;
        // A new enemy shot appears at most 0.1 below the boss and within 3 units of it on either
        // side, and it has moved down five frames later.
        Assert.InRange(shot.y, boss.transform.position.y - 0.1f, boss.transform.position.y);
        Assert.InRange(shot.x, boss.transform.position.x - 3f, boss.transform.position.x + 3f);
        Game.Frames(5);
        Assert.True(Clone("enemyMissile_1").transform.position.y < shot.y);

        // Waits for the boss to sit exactly at ±1.4, the edge of its drift; five frames later it
        // must be back inside that range, so it turned rather than sticking at the edge.
        Play.FramesUntil(() => Math.Abs(boss.transform.localPosition.x) == 1.4f, 500);
        Game.Frames(5);
        Assert.InRange(boss.transform.localPosition.x, -1.39f, 1.39f);
        Assert.NotNull(Clone("enemyMissile_1"));
        Assert.NotNull(Clone("kiteMissile1"));
        Assert.True(Clone("kiteMissile1").GetComponent<AudioSource>().playCount > 0);

        // With no attackPlus, a kiteMissile1 hit adds 1 damage; the hit effect appears the next
        // frame and is gone within ten.
        Host.Touch(boss, Clone("kiteMissile1"));
        Assert.Equal(1f, main.dragonDamage);
        Game.Frames(1);
        GameObject hit = Clone("bossDamage");
        Assert.NotNull(hit);
        Game.Frames(10);
        // Compared with == rather than Assert.Null, because a destroyed object's reference stays
        // non-null and only UnityEngine.Object's equality reports it as null.
        Assert.True(hit == null);

        // Setting attackPlus mid-fight changes the next hits: a missile hit now adds 2 (1 to 3),
        // and the bomb fired by bombGo adds 4 (3 to 7).
        PlayerPrefs.SetInt("attackPlus", 1);
        Host.Touch(boss, Clone("kiteMissile1"));
        Assert.Equal(3f, main.dragonDamage);
        Game.Click("kiteMissile2", "bombGo");
        Host.Touch(boss, Clone("kiteMissile2"));
        Assert.Equal(7f, main.dragonDamage);

        // Keeps hitting with each new kiteMissile1 until damage reaches 30, the death threshold;
        // one more frame lets the death be handled.
        while (main.dragonDamage < 30)
        {
            Play.FramesUntil(() => Clone("kiteMissile1") != null, 20);
            Host.Touch(boss, Clone("kiteMissile1"));
            Game.Frames(1);
        }
        Game.Frames(1);
        // The death counts the kill, clears makeBoss and the enemy shots, and plays victory once.
        // No planet is found, because this is only the first boss.
        Assert.True(boss == null);
        Assert.Equal(1, main.totalBoss);
        Assert.Equal(0, main.makeBoss);
        Assert.Equal(1, Play.Played("victory"));
        Assert.Null(Clone("enemyMissile_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("planet"));
    }

    [Fact]
    public void J16_every_sixth_boss_finds_a_planet_and_past_the_ninth_the_ending_opens()
    {
        // attackPlus 1000 lets one bomb hit kill the boss, so the kill count can be set right
        // before the kill.
        Play.Start("{\"started\":1,\"missileTrunk\":2,\"attackPlus\":1000}");
        Game.Click("ready", "SetActive", "true");
        Play.FramesUntil(() => Boss() != null);
        // A totalBoss of 5 makes this kill the sixth, which finds planet 1, the moon, and swaps in
        // the bg_1 background.
        main.totalBoss = 5;
        Game.Click("kiteMissile2", "bombGo");
        Host.Touch(Boss(), Clone("kiteMissile2"));
        Game.Frames(1);
        Assert.Equal(6, main.totalBoss);
        Assert.Equal(1, PlayerPrefs.GetInt("planet"));
        Assert.Equal("FOUND A NEW PLANET - MOON", Play.Text("newPlanetAlert/ment"));
        Assert.Equal("planet_1", Play.Sprite("newPlanetAlert/item"));
        Assert.Equal("bg_1", Clone("BG_new_up").GetComponent<SpriteRenderer>().sprite.name);
        Transform alert = Game.Find("newPlanetAlert").transform;
        // The alert grows each frame and reaches at least 0.9 scale within ten frames. It stays
        // shown for 95 more frames and hides within ten after that.
        float scale = alert.localScale.x;
        Game.Frames(1);
        Assert.True(alert.localScale.x > scale);
        Play.FramesUntil(() => alert.localScale.x >= 0.9f, 10);
        Game.Frames(95);
        Assert.True(Play.Shown("newPlanetAlert"));
        Play.FramesUntil(() => !Play.Shown("newPlanetAlert"), 10);

        // 54 is the ninth multiple of six. With planet at 8 and meter set to 216000 (4000 × 54),
        // the count reaches 54 within five frames and the ninth planet opens the ending: time
        // stops, the pause canvas shows, the test scene loads and planet resets to 0.
        main.totalBoss = 53;
        PlayerPrefs.SetInt("planet", 8);
        main.meter = 4000 * 54;
        Play.FramesUntil(() => main.totalBoss == 54, 5);
        Game.Frames(1);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Play.Get<Canvas>("pause").enabled);
        Assert.True(Play.Loaded("test"));
        Assert.Equal(0, PlayerPrefs.GetInt("planet"));
    }

    [Fact]
    public void J17_scenery_moves_in_space_and_faster_in_a_dash_and_the_captions_blink_in_the_chosen_language()
    {
        Play.Start("{\"started\":1,\"dash\":1,\"warpTrunk\":1}");
        Material star = Play.Get<SpriteRenderer>("star1").material, star2 = Play.Get<SpriteRenderer>("star2").material;
        Game.Click("ready", "SetActive", "true");
        Game.Frames(10);
        // Stars don't scroll before space. Afterwards star1 moves 0.001 to 0.05 in ten frames and
        // star2 moves faster, and a dash moves star1 more than 3 in a single frame.
        Assert.Equal(0f, star.mainTextureOffset.y);
        Play.FramesUntil(() => main.spaceOn == 1 && !Play.Shown("dashBlock"));
        float y1 = star.mainTextureOffset.y, y2 = star2.mainTextureOffset.y;
        Game.Frames(10);
        Assert.InRange(star.mainTextureOffset.y - y1, 0.001f, 0.05f);
        Assert.True(star2.mainTextureOffset.y - y2 > star.mainTextureOffset.y - y1);
        y1 = star.mainTextureOffset.y;
        Game.Click("dashButton", "dashGo");
        Game.Frames(1);
        Assert.True(star.mainTextureOffset.y - y1 > 3f);

        Material line0 = Play.Get<Image>("dangerLine0").material, line1 = Play.Get<Image>("dangerLine1").material;
        // The two danger stripes scroll in opposite directions along x.
        float x0 = line0.mainTextureOffset.x, x1 = line1.mainTextureOffset.x;
        Game.Frames(5);
        Assert.True(line0.mainTextureOffset.x > x0);
        Assert.True(line1.mainTextureOffset.x < x1);

        Assert.Equal("LACK OF ENERGY", Play.Text("dangerText"));
        Assert.Equal("INCREASE TENSION", Play.Text("tensionText"));
        // Compared with entry 83 of the English table rather than with a literal string.
        Assert.Equal(language.usLang[83], Play.Text("tension2Text"));
        Assert.Equal("PREPARE THE BOSS", Play.Text("bossText"));
        // Samples the boss caption's alpha over 20 frames; a spread above 0.5 shows that it blinks
        // rather than holding one value.
        var alphas = Enumerable.Range(0, 20).Select(i => { Game.Frames(1); return Play.Get<Text>("bossText").color.a; }).ToList();
        Assert.True(alphas.Max() - alphas.Min() > 0.5f);

        // A copy of the background moves down 1 unit in ten frames (0.1 a frame), while the
        // scene's own BG_new_up stays at y 0; the third Assert.Equal argument compares to two
        // decimal places.
        GameObject background = UnityEngine.Object.Instantiate(Game.Find("BG_new_up"));
        float y = background.transform.position.y;
        Game.Frames(10);
        Assert.Equal(y - 1f, background.transform.position.y, 2);
        Assert.Equal(0f, Game.Find("BG_new_up").transform.position.y);

        // The back-to-game button holds still for 40 frames and has moved by frame 50.
        GameObject button = Game.Find("backToGame");
        float x = button.transform.position.x;
        Game.Frames(40);
        Assert.Equal(x, button.transform.position.x, 2);
        Game.Frames(10);
        Assert.NotEqual(x, button.transform.position.x, 2);

        GameObject man = Game.Find("kiteman");
        // Waits for the kite man to sit exactly at either edge, -5.91 or 6.01; three frames later
        // it is back between them and has moved, so it bounced.
        Play.FramesUntil(() => man.transform.localPosition.x == -5.91f || man.transform.localPosition.x == 6.01f, 200);
        float edge = man.transform.localPosition.x;
        Game.Frames(3);
        Assert.InRange(man.transform.localPosition.x, -5.9f, 6f);
        Assert.NotEqual(edge, man.transform.localPosition.x);

        Quaternion turn = Game.Find("loader").transform.rotation;
        Game.Frames(1);
        Assert.NotEqual(turn, Game.Find("loader").transform.rotation);

        // A copy of the box reaches the box deleter's position within 20 frames.
        GameObject box = UnityEngine.Object.Instantiate(Game.Find("boxItem"));
        Game.Frames(20);
        Assert.Equal(Game.Find("boxDeleter").transform.position, box.transform.position);

        Game.Click("audioPlay", "AudioPlay");
        Assert.Equal(1, Play.Played("audioPlay"));

        // Application.systemLanguage reads the UI culture, so ko-KR makes the restarted game pick
        // Korean captions; the finally block restores the culture so later tests on this thread
        // keep their language.
        CultureInfo before = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo("ko-KR");
        try
        {
            Play.Start();
            Assert.Equal("에너지 부족", Play.Text("dangerText"));
            Assert.Equal("보스전 준비", Play.Text("bossText"));
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }
}
