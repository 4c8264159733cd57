/*
 * Drives a run from the ready click onward: the counts a save brings into the run, the climb into
 * space, the item buttons, collisions and enemy spawning. Fly starts the game from a save and
 * presses ready. Clones keeps only spawned copies, and Copy makes a fresh instance of a scene
 * template so the tests can collide it with the kite without waiting for a spawn. Each test begins
 * with Play.Start, so statics and the save are reset between tests.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests
{
    /// <summary>
    /// Owned counts and upgrade levels. The per-run counts the game derives from them differ, for
    /// example 5 dashes owned but main.gameDash 2.
    /// </summary>
    const string save = "{\"started\":1,\"coin\":100,\"dash\":5,\"magneto\":1,\"potion\":2,\"warpTrunk\":1,\"warpPlus\":1,"
        + "\"magnetTrunk\":3,\"potionTrunk\":1,\"potionPlus\":4,\"missileTrunk\":1,\"missilePlus\":1}";

    static void Fly(string saveJson = save)
    {
        Play.Start(saveJson);
        Game.Click("ready", "SetActive", "true");
    }

    static GameObject[] Clones(string tag)
    {
        // Scene templates share these tags, so only names carrying the clone suffix count as
        // spawned.
        return GameObject.FindGameObjectsWithTag(tag).Where(o => o.name.Contains("(Clone)")).ToArray();
    }

    static GameObject Copy(string template)
    {
        return UnityEngine.Object.Instantiate(Game.Find(template));
    }

    [Fact]
    public void J12_run_loads_what_is_owned_then_climbs_into_space_with_coins_potions_and_a_boss()
    {
        Play.Start(save);
        Assert.Equal(100, main.coin);
        Assert.Equal(5, main.dashCnt);
        // The run allows only 2 dashes although 5 are owned, so the per-run limit and the stock
        // kept in PlayerPrefs are separate counters.
        Assert.Equal(2, main.gameDash);
        Assert.Equal(1, main.gameMagnet);
        Assert.Equal(2, main.gamePotion);
        Assert.Equal(2, main.gameMissile);
        Game.Frames(50);
        // Before ready, the camera stays at height 0 and no enemies are enabled, however many
        // frames pass.
        Assert.Equal(0f, Game.Find("Main Camera").transform.position.y);
        Assert.Equal(0, ready.EnemyGo);

        Game.Click("ready", "SetActive", "true");
        Assert.Equal(1, ready.EnemyGo);
        Assert.Equal(1, main.startGameOn);
        Game.Frames(1400);
        float height = Game.Find("Main Camera").transform.position.y;
        Assert.InRange(height, 28f, 29f);
        // While climbing, the meter tracks about 100 times the camera height: 1400 frames bring
        // the camera to 28-29 and the meter to 2800-2900.
        Assert.InRange(main.meter, 2800f, 2900f);
        Assert.Equal(0, main.spaceOn);
        Assert.NotEmpty(Clones("coinSet"));
        Assert.Contains(Host.Objects, o => o.name == "potion(Clone)");
        Play.FramesUntil(() => main.spaceOn == 1, 200);
        height = Game.Find("Main Camera").transform.position.y;
        // In space the camera stays parked near 30, yet the meter keeps growing by 2 a frame, or
        // 200 over 100 frames.
        Assert.InRange(height, 30f, 30.05f);
        float meter = main.meter;
        Game.Frames(100);
        Assert.Equal(height, Game.Find("Main Camera").transform.position.y);
        Assert.Equal(meter + 200, main.meter, 1);

        Play.FramesUntil(() => main.makeBoss == 1);
        Assert.InRange(main.meter, 4000f, 4010f);
        // The boss appears near meter 4000, and its clone sits at the scene root rather than under
        // another object.
        Assert.Null(Game.Find("dragon(Clone)").transform.parent);
    }

    [Fact]
    public void J13_dash_only_in_space_out_of_fever_and_while_any_is_left()
    {
        Fly();
        Play.FramesUntil(() => Play.Shown("dashBlock"));
        // While the block shows, a dash press spends nothing: both the stored count and the run
        // count stay put.
        Game.Click("dashButton", "dashGo");
        Assert.Equal(5, PlayerPrefs.GetInt("dash"));
        Assert.Equal(2, main.gameDash);

        // A dash needs space, no fever and the block hidden. Having enemies on screen lets the
        // test see the dash clear them.
        Play.FramesUntil(() => main.spaceOn == 1 && Clones("Enemy").Length > 0 && !Play.Shown("dashBlock"));
        float meter = main.meter;
        Game.Click("dashButton", "dashGo");
        Assert.Equal(4, PlayerPrefs.GetInt("dash"));
        Assert.Equal(1, main.gameDash);
        Assert.Empty(Clones("Enemy"));
        float energy = main.energy;
        Host.Touch(Game.Find("kite"), Copy("bird"));
        Assert.Equal(energy, main.energy);
        Game.Frames(8);
        // A dash carries the meter about 2400 further in 8 frames, shows the block again and plays
        // the button's sound once.
        Assert.InRange(main.meter - meter, 2400f, 2420f);
        Assert.True(Play.Shown("dashBlock"));
        Assert.Equal(1, Play.Played("dashButton"));

        Play.FramesUntil(() => !Play.Shown("dashBlock"));
        main.feverOn = 1;
        Game.Frames(1);
        Game.Click("dashButton", "dashGo");
        Assert.Equal(1, main.gameDash);
        main.feverOn = 0;

        Play.FramesUntil(() => !Play.Shown("dashBlock"));
        Game.Click("dashButton", "dashGo");
        Play.FramesUntil(() => !Play.Shown("dashBlock"));
        // The third press used the last run dash, so the button dims to alpha 0.5 and a further
        // press leaves the stored count at 3.
        Assert.Equal(0, main.gameDash);
        Assert.Equal(0.5f, Play.Get<Image>("dashButton").color.a);
        Game.Click("dashButton", "dashGo");
        Assert.Equal(3, PlayerPrefs.GetInt("dash"));
    }

    [Fact]
    public void J13_magnet_potion_and_bomb_spend_one_each_and_the_magnet_collects_for_about_200_frames()
    {
        Fly();
        Game.Click("magnetoButton", "magnetoGo");
        // Using the magnet takes both the stored and the run count to 0, sets magnetoOn and shows
        // the magnet collider.
        Assert.Equal(1, dash.magnetoOn);
        Assert.Equal(0, PlayerPrefs.GetInt("magneto"));
        Assert.Equal(0, main.gameMagnet);
        Assert.True(Play.Shown("magnet"));
        Play.FramesUntil(() => Clones("coinSet").Length > 0 && Host.Objects.Any(o => o.name == "potion(Clone)"), 500);
        // A touch on the magnet collects just as the kite would: a coin goes straight into the
        // saved coin count, and a potion adds 20 energy.
        Game.Touch("magnet", "coinSet(Clone)/coin");
        Assert.Equal(101, PlayerPrefs.GetInt("coin"));
        float energy = main.energy;
        Game.Touch("magnet", "potion(Clone)");
        Assert.Equal(energy + 20, main.energy);
        // The magnet lasts at most 210 frames, and with none left another press does not turn it
        // back on.
        Play.FramesUntil(() => !Play.Shown("magnet"), 210);
        Assert.Equal(0, dash.magnetoOn);
        Game.Click("magnetoButton", "magnetoGo");
        Assert.Equal(0, dash.magnetoOn);

        energy = main.energy;
        Game.Click("potionButton", "potionGo");
        // The potion button gives 40 energy, twice what a potion pickup gives.
        Assert.Equal(energy + 40, main.energy);
        Assert.Equal(1, PlayerPrefs.GetInt("potion"));
        Assert.Equal(1, main.gamePotion);

        Game.Click("kiteMissile2", "bombGo");
        Game.Click("kiteMissile2", "bombGo");
        Game.Click("kiteMissile2", "bombGo");
        Assert.Equal(0, main.gameMissile);
        // Three presses with two missiles in the run make only two missile clones, and a launched
        // missile climbs on its own.
        Assert.Equal(2, Host.Objects.Count(o => o.name == "kiteMissile2(Clone)"));
        GameObject missile = Game.Find("kites/kiteMissile2(Clone)");
        float y = missile.transform.position.y;
        Game.Frames(5);
        Assert.True(missile.transform.position.y > y);
    }

    [Fact]
    public void J14_the_kite_meets_enemies_the_boss_missiles_coins_and_potions()
    {
        Fly();
        Play.FramesUntil(() => Clones("Enemy").Length > 0 && Clones("coinSet").Length > 0, 500);
        GameObject enemy = Clones("Enemy")[0];
        float cameraX = Game.Find("Main Camera").transform.position.x;
        Host.Touch(Game.Find("kite"), enemy);
        Game.Frames(1);
        // An enemy hit from full energy costs 10 energy, takes fever 5 below zero, destroys the
        // enemy and plays the Bomb effect and its sound.
        Assert.Equal(90f, main.energy);
        Assert.Equal(-5f, main.fever);
        Assert.True(enemy == null);
        Assert.True(Play.Get<ParticleSystem>("Bomb").isPlaying);
        Assert.Equal(1, Play.Played("Bomb"));
        // The hit shakes the camera sideways, and within 10 frames the camera is back at its x to
        // 3 decimals.
        Assert.NotEqual(cameraX, Game.Find("Main Camera").transform.position.x);
        Game.Frames(10);
        Assert.Equal(cameraX, Game.Find("Main Camera").transform.position.x, 3);

        // Energy cost of enemyMissile_1 to enemyMissile_5, in order. Each touch also destroys the
        // missile.
        int[] costs = { 3, 6, 9, 12, 20 };
        for (int i = 0; i < 5; i++)
        {
            float before = main.energy;
            GameObject missile = Copy("enemyMissile_" + (i + 1));
            Host.Touch(Game.Find("kite"), missile);
            Game.Frames(1);
            Assert.Equal(before - costs[i], main.energy);
            Assert.True(missile == null);
        }

        float energy = main.energy, fever = main.fever;
        Game.Touch("kite", "coinSet(Clone)/coin");
        Assert.Equal(101, PlayerPrefs.GetInt("coin"));
        Assert.True(main.fever > fever);
        Assert.Equal(1, Play.Played("coinSound"));
        // Once the first coin is taken, the set's coinEnd moves, and touching it adds no coin.
        GameObject coin = Game.Find("coinSet(Clone)/coinEnd");
        Vector3 start = coin.transform.position;
        Game.Frames(3);
        Assert.NotEqual(start, coin.transform.position);
        Game.Touch("kite", "coinSet(Clone)/coinEnd");
        Assert.Equal(101, PlayerPrefs.GetInt("coin"));

        energy = main.energy;
        Host.Touch(Game.Find("kite"), Copy("potion"));
        Assert.Equal(energy + 20, main.energy);

        GameObject set = Clones("coinSet")[0];
        // The deleter removes a coin set it touches, and a blackhole removes an item it touches.
        Host.Touch(Game.Find("deleter"), set);
        Game.Frames(1);
        Assert.True(set == null);

        GameObject hole = Copy("blackhole");
        GameObject item = Copy("potion");
        Host.Touch(hole, item);
        Game.Frames(1);
        Assert.True(item == null);

        Play.FramesUntil(() => Game.Find("dragon(Clone)") != null);
        energy = main.energy;
        Game.Touch("kite", "dragon(Clone)");
        // A dragon touch costs 20 energy, and touching it until energy reaches 0 ends the run.
        Assert.Equal(energy - 20, main.energy);

        while (main.energy > 0) Game.Touch("kite", "dragon(Clone)");
        Game.Frames(1);
        Assert.Equal(0, main.startGameOn);
        Assert.Equal(0, ready.EnemyGo);
        float meter = main.meter;
        // Counts spawned objects other than missiles. After game over, neither the meter nor this
        // count changes over 500 frames.
        Func<int> made = () => Host.Objects.Count(o => o.name.Contains("(Clone)") && o.tag != "missile" && o.tag != "myMissle");
        int count = made();
        Game.Frames(500);
        Assert.Equal(meter, main.meter);
        Assert.Equal(count, made());
    }

    [Fact]
    public void J15_enemies_come_on_a_shrinking_timer_from_the_cameras_height_band_never_in_fever_or_before_a_boss()
    {
        Fly();
        // Pressing ready spawns one enemy at once and leaves enemyTimeChk at 149.9. The next enemy
        // comes between 140 and 160 frames later.
        Assert.Single(Clones("Enemy"));
        Assert.Equal(149.9f, enemy.enemyTimeChk, 3);
        GameObject first = Clones("Enemy")[0];
        bool right = first.GetComponent<SpriteRenderer>().flipX;
        float x = first.transform.position.x;
        // flipX picks the side: a flipped enemy starts at x -5 and moves right, any other starts
        // at 5 and moves left.
        Assert.Equal(right ? -5f : 5f, x, 1);
        Game.Frames(10);
        Assert.True(right ? first.transform.position.x > x : first.transform.position.x < x);
        Game.Frames(130);
        Assert.Single(Clones("Enemy"));
        Game.Frames(20);
        Assert.Equal(2, Clones("Enemy").Length);

        enemy.enemyTimeChk = 0;
        Game.Frames(5);
        // After the timer is forced to zero it reads about 10 five frames later. The sampling
        // below relies on spawns coming that often.
        Assert.Equal(10f, enemy.enemyTimeChk, 1);
        string[] earth = { "bird", "balloon", "airplane" };
        string[] half = { "comat", "balloon", "airplane", "satelite", "escaper", "rocket" };
        string[] space = { "comat", "ufo", "rocket", "satelite", "escaper", "iss" };
        Func<string[]> made = () => Clones("Enemy").Select(o => o.name.Replace("(Clone)", "")).Distinct().ToArray();
        foreach (GameObject o in Clones("Enemy")) UnityEngine.Object.Destroy(o);
        Game.Frames(600);
        // Each height band has its own enemy names: below camera height 17, above it, and in
        // space. Subset checks that every expected name appeared.
        Assert.Subset(earth.ToHashSet(), made().ToHashSet());
        Play.FramesUntil(() => Game.Find("Main Camera").transform.position.y > 17f);
        foreach (GameObject o in Clones("Enemy")) UnityEngine.Object.Destroy(o);
        Game.Frames(600);
        Assert.Subset(half.ToHashSet(), made().ToHashSet());
        Play.FramesUntil(() => main.spaceOn == 1);
        foreach (GameObject o in Clones("Enemy")) UnityEngine.Object.Destroy(o);
        Game.Frames(400);
        Assert.Subset(space.ToHashSet(), made().ToHashSet());
        main.meter = 20000f;
        main.totalBoss = 10;
        Game.Frames(1000);
        // At meter 20000 with totalBoss 10, the blackhole joins the enemies that spawn.
        Assert.Contains("blackhole", made());

        int count = Clones("Enemy").Length;
        main.feverOn = 1;
        Game.Frames(50);
        // No enemy spawns while fever is on or once makeBoss is set.
        Assert.Equal(count, Clones("Enemy").Length);
        main.feverOn = 0;
        main.makeBoss = 1;
        Game.Frames(50);
        Assert.Equal(count, Clones("Enemy").Length);
    }
}
