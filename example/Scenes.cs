// The host's part (Unity's scene files): builds each scene's objects, with the names, tags,
// children, placeholder art and inspector fields its scripts look up. Blank placeholders stand for art.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Called through Game.Build each time a scene loads: Build picks a builder by name, and each
/// builder makes GameObjects with the small helpers below, fills the public fields of the game's
/// scripts with them, and attaches those scripts. Nothing is read from files, so every name, tag,
/// parent and field a script looks up must be set here.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Cache shared by every scene, so each art name maps to a single Sprite object for as long as
    /// the process runs. Its name is what Game.State prints under ::sprite.
    /// </summary>
    static readonly Dictionary<string, Sprite> art = new Dictionary<string, Sprite>();

    /// <summary>A button and the overlay drawn over it: while the overlay is shown, a tap on the
    /// button lands on the overlay.</summary>
    public static readonly Dictionary<GameObject, GameObject> overlays = new Dictionary<GameObject, GameObject>();

    /// <summary>
    /// Collection makes one picture per label, tagged kiteLists, with the lowercased label plus
    /// "_kite" as its sprite, e.g. "RED" gives "red_kite".
    /// </summary>
    static readonly string[] kiteLabels = { "RED", "YELLOW", "GREEN", "BLUE", "CLOUD", "WIND", "BALLOON",
        "SPEED", "MAGNET", "POTION", "COIN", "MOON", "STAR", "KOREAN" };

    /// <summary>Builds the named scene; false for a scene this game doesn't have.</summary>
    public static bool Build(string scene)
    {
        // Each case builds the scene's objects and returns true; "test" builds the ending, and
        // "netWorkError" is only a close button with no canvas.
        switch (scene)
        {
            case "starter": Obj("starter").AddComponent<starter>(); return true;
            case "unload": Obj("unload").AddComponent<unload>(); return true;
            case "netWorkError": Closer(null); return true;
            case "mainScene": MainScene(); return true;
            case "shop": Shop(); return true;
            case "diaShop": DiaShop(); return true;
            case "boxOpen": BoxOpen(); return true;
            case "upgrade": Upgrade(); return true;
            case "equipment": Equipment(); return true;
            case "collection": Collection(); return true;
            case "tutorial": Tutorial(); return true;
            case "test": Ending(); return true;
            case "community": Community(); return true;
        }
        // An unknown name builds nothing; Game.Build still records the state afterwards, so the
        // call just changes nothing.
        return false;
    }

    /// <summary>
    /// Makes the sprite on the first request and returns that same instance on every later request.
    /// </summary>
    static Sprite Art(string name)
    {
        if (!art.TryGetValue(name, out Sprite sprite)) art[name] = sprite = new Sprite(name);
        return sprite;
    }

    /// <summary>
    /// Parents first and then sets localPosition, so x and y are relative to the parent and z is
    /// always 0. Example: kiteHolder at (0, -2) under kites, under the camera at (0, 60), starts at
    /// world y 58.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", float x = 0, float y = 0)
    {
        var o = new GameObject(name) { tag = tag };
        if (parent != null) o.transform.SetParent(parent.transform);
        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// A Text on a new object; it has no text until a script sets it.
    /// </summary>
    static Text Txt(string name, GameObject parent = null, string tag = "Untagged")
    {
        return Obj(name, parent, tag).AddComponent<Text>();
    }

    /// <summary>
    /// With a null sprite the Image has none, and Game.State reports "none" for it.
    /// </summary>
    static Image Img(string name, GameObject parent = null, string sprite = null, string tag = "Untagged")
    {
        Image image = Obj(name, parent, tag).AddComponent<Image>();
        if (sprite != null) image.sprite = Art(sprite);
        return image;
    }

    /// <summary>
    /// A Canvas built with enabled false appears as "hidden" under ::canvas until a script enables
    /// it.
    /// </summary>
    static Canvas Cnv(string name, GameObject parent = null, bool enabled = true)
    {
        Canvas canvas = Obj(name, parent).AddComponent<Canvas>();
        canvas.enabled = enabled;
        return canvas;
    }

    /// <summary>
    /// Unlike Img, a null sprite falls back to the object's own name, so every SpriteRenderer built
    /// here has art.
    /// </summary>
    static SpriteRenderer Spr(string name, GameObject parent = null, string sprite = null, string tag = "Untagged")
    {
        SpriteRenderer renderer = Obj(name, parent, tag).AddComponent<SpriteRenderer>();
        renderer.sprite = Art(sprite ?? name);
        return renderer;
    }

    /// <summary>
    /// The AudioSource goes on before the script, so it is already on the object when T is added;
    /// the script is returned so callers can set its fields.
    /// </summary>
    static T Sounding<T>(GameObject o) where T : Component
    {
        o.AddComponent<AudioSource>();
        return o.AddComponent<T>();
    }

    /// <summary>
    /// Returns the collider, not the object, so callers that need the object reach it through
    /// .gameObject.
    /// </summary>
    static Collider2D Touchable(GameObject o) { return o.AddComponent<Collider2D>(); }

    /// <summary>A picture with a collider, such as an enemy, a missile or an item.</summary>
    static GameObject Thing(string name, GameObject parent, string tag = "Untagged")
    {
        // Spr gets a null sprite here, so the art is named after the object, e.g. "bird".
        GameObject o = Spr(name, parent, null, tag).gameObject;
        Touchable(o);
        return o;
    }

    /// <summary>The screen's close button: unloadScene with its sound; Iap is the screen's canvas, if it has one.</summary>
    static void Closer(Canvas screen)
    {
        // Each screen's close object is named "close"; with a null screen, as for netWorkError and
        // Community, Iap is null.
        Sounding<unloadScene>(Obj("close")).Iap = screen;
    }

    static void MainScene()
    {
        // Only this builder fills overlays, so clearing it here drops pairs that point at buttons
        // from an earlier build of this scene.
        overlays.Clear();
        // Templates go under this inactive parent, so they are not active in the hierarchy even
        // though each keeps activeSelf true; Game.Find still reaches them.
        GameObject prefabs = Obj("prefabs");
        prefabs.SetActive(false);

        // The language script's texts all sit under menu, so their ids are menu/title, menu/fly
        // and so on.
        language lang = Obj("language").AddComponent<language>();
        GameObject menu = Obj("menu");
        lang.title = Txt("title", menu);
        lang.fly = Txt("fly", menu);
        lang.shop = Txt("shop", menu);
        lang.rank = Txt("rank", menu);
        lang.inventory = Txt("inventory", menu);
        lang.reinforce = Txt("reinforce", menu);
        lang.gameOverText = Txt("gameOverText", menu);
        lang.boxopen = Txt("boxopen", menu);
        lang.quest = Txt("quest", menu);
        lang.collection = Txt("collection", menu);
        lang.findPlanet = Txt("findPlanet", menu);
        lang.koFont = new Font("koFont");
        lang.usFont = new Font("usFont");
        lang.Empty = Art("Empty");

        // The alert canvas starts disabled; it and its three children carry tags equal to their
        // names, for scripts that look them up by tag.
        GameObject alert = Obj("alertCanvas", null, "alertCanvas");
        alert.AddComponent<Canvas>().enabled = false;
        Txt("alertTitle", alert, "alertTitle");
        Txt("alertDesc", alert, "alertDesc");
        Img("alertImage", alert, "Empty", "alertImage");

        // The camera starts 60 units up; startCam gets cameraTarget at the origin, a speed of 20,
        // a title canvas built disabled, and a logo at y 40.
        GameObject camera = Obj("Main Camera", null, "MainCamera", 0, 60);
        Camera cam = camera.AddComponent<Camera>();
        startCam fly = camera.AddComponent<startCam>();
        fly.speed = 20;
        fly.target = Obj("cameraTarget").transform;
        fly.titleUi = Cnv("titleCanvas", null, false);
        fly.valvonixLogo = Obj("logo", null, "Untagged", 0, 40).transform;
        fly.firstBosang = Art("firstBosang");

        // A second unloadScene whose Iap is the title canvas rather than a screen canvas.
        Sounding<unloadScene>(Obj("unloadScene")).Iap = fly.titleUi;

        // The run: ready (shown by FLY), the kite under the camera, the buttons, enemies and items.
        Obj("ready").AddComponent<ready>().gameObject.SetActive(false);
        // The kite group is a child of the camera, so it keeps its place on screen as the camera
        // moves.
        GameObject kites = Obj("kites", camera);
        GameObject kiteHolder = Obj("kiteHolder", kites, "Untagged", 0, -2);
        GameObject kiteObj = Obj("kite", kiteHolder, "kite");
        Touchable(kiteObj);
        kite player = kiteObj.AddComponent<kite>();
        GameObject boom = Obj("Bomb", kites);
        boom.AddComponent<AudioSource>();
        player.Bomb = boom.AddComponent<ParticleSystem>();
        player.damageKite = Spr("damageKite", kites).transform;
        player.mainCam = cam;
        // The magnet is a child of the kite with its own collider, so it moves with the kite and
        // Game.Touch can bring it into contact separately.
        GameObject magnet = Obj("magnet", kiteObj);
        Touchable(magnet);
        magnet.AddComponent<magnetoOn>();

        // Kept so that every coin below can fly its coinUI towards this counter.
        Text coinCounter = Txt("coinCounter");
        // Builds dashButton, magnetoButton and potionButton, each with a dash script set to its
        // Type and a root-level block image, e.g. "dashBlock".
        foreach (string type in new[] { "dash", "magneto", "potion" })
        {
            GameObject button = Obj(type + "Button");
            button.AddComponent<Image>();
            dash item = Sounding<dash>(button);
            item.Type = type;
            item.kite = kiteObj;
            item.DashBlock = Img(type + "Block");
            // While the block is active in the hierarchy and its x scale is not 0, Game.Click
            // reports the tap as landing on the block and calls nothing.
            overlays[button] = item.DashBlock.gameObject;
        }
        // Tagged myMissle, so Game.State prints this button's position under ::at like any
        // missile's.
        GameObject bombButton = Obj("kiteMissile2", null, "myMissle");
        bombButton.AddComponent<Image>();
        Touchable(bombButton);
        Sounding<bomb>(bombButton);

        // The spawner's two arrows are root-level images, both using the "arrow" sprite.
        enemy spawner = Obj("enemy").AddComponent<enemy>();
        spawner.cam = cam;
        spawner.EnemyArrow1 = Img("EnemyArrow1", null, "arrow").gameObject;
        spawner.EnemyArrow2 = Img("EnemyArrow2", null, "arrow").gameObject;
        // Each enemy is a template under prefabs, tagged Enemy, with a collider and enemyMove at
        // speed 2.
        GameObject Enemy(string name)
        {
            GameObject e = Thing(name, prefabs, "Enemy");
            e.AddComponent<enemyMove>().Speed = 2;
            return e;
        }
        spawner.bird = Enemy("bird");
        spawner.balloon = Enemy("balloon");
        spawner.airplane = Enemy("airplane");
        spawner.comat = Enemy("comat");
        spawner.satelite = Enemy("satelite");
        spawner.escaper = Enemy("escaper");
        spawner.rocket = Enemy("rocket");
        spawner.ufo = Enemy("ufo");
        spawner.iss = Enemy("iss");
        spawner.blackhole = Enemy("blackhole");

        // The coin set is an inactive template with a collider and three item-tagged coins at
        // local x -1, 0 and 1 (i - 1 for i = 0, 1, 2).
        main game = Obj("main").AddComponent<main>();
        game.cam = cam;
        game.coinSet = Obj("coinSet", prefabs, "coinSet");
        game.coinSet.AddComponent<coin>();
        Touchable(game.coinSet);
        AudioSource coinSound = Obj("coinSound").AddComponent<AudioSource>();
        for (int i = 0; i < 3; i++)
        {
            GameObject c = Thing("coin", game.coinSet, "item");
            c.transform.localPosition = new Vector3(i - 1, 0, 0);
            coinMove fly2 = c.AddComponent<coinMove>();
            fly2.coinUI = coinCounter.transform;
            // All three coins share one AudioSource, so its play count adds up across them.
            fly2.coinsound = coinSound;
        }
        // The potion template lies under the inactive prefabs parent with the enemies and the coin
        // set.
        game.potionItem = Thing("potion", prefabs, "item");
        // The deleter rides 9 units below the camera's centre, as a collider with the deleter
        // script.
        Touchable(Obj("deleter", camera, "Untagged", 0, -9)).gameObject.AddComponent<deleter>();

        // The boss and what it fires.
        dragon boss = Sounding<dragon>(Thing("dragon", prefabs));
        // The dragon template has its own AudioSource, from Sounding; main reaches it through its
        // dragon field.
        game.dragon = boss.gameObject;
        // Boss missiles are tagged missile, so Game.State prints their positions each time.
        boss.missile_1 = Thing("enemyMissile_1", prefabs, "missile");
        boss.missile_2 = Thing("enemyMissile_2", prefabs, "missile");
        boss.missile_3 = Thing("enemyMissile_3", prefabs, "missile");
        boss.missile_4 = Thing("enemyMissile_4", prefabs, "missile");
        boss.missile_5 = Thing("enemyMissile_5", prefabs, "missile");
        // The kite's own missile template carries bomb, like the kiteMissile2 button, and is
        // tagged myMissle.
        boss.kiteMissileObj = Thing("kiteMissile1", prefabs, "myMissle");
        Sounding<bomb>(boss.kiteMissileObj);
        boss.realKite = kiteObj;
        boss.Kite = kites;
        boss.victory = Obj("victory").AddComponent<AudioSource>();
        boss.pause = Cnv("pause", null, false);
        boss.newPlanetAlert = Img("newPlanetAlert");
        // Scale 0 makes Game.State report the alert as "no (scale 0)" until a script scales it up.
        boss.newPlanetAlert.transform.localScale = new Vector3(0, 0, 1);
        Txt("ment", boss.newPlanetAlert.gameObject);
        Img("item", boss.newPlanetAlert.gameObject);
        // The boss-damage template has a particle system and kiteDmgClear, and stays inactive
        // under prefabs.
        boss.BossDamageParticle = Obj("bossDamage", prefabs);
        boss.BossDamageParticle.AddComponent<ParticleSystem>();
        boss.BossDamageParticle.AddComponent<kiteDmgClear>();

        // The scenery.
        Spr("BG_new_up", null, "bg_0", "bgNew").gameObject.AddComponent<bgNew>();
        // Ten backgrounds and ten planets are named "0" to "9"; their ids differ (bg/0,
        // planets/0), but Game.Find by the bare name returns whichever comes first.
        GameObject backgrounds = Obj("bg", null, "bg");
        GameObject planets = Obj("planets", null, "planet");
        for (int i = 0; i < 10; i++)
        {
            Spr(i.ToString(), backgrounds, "bg_" + i);
            Img(i.ToString(), planets, "planet_" + i);
        }
        // Both star layers use the star1 script, told apart by type; Game.State prints their
        // texture offset because they have star1 on a SpriteRenderer.
        foreach (string type in new[] { "star1", "star2" })
        {
            GameObject stars = Spr(type, null, "stars").gameObject;
            star1 scroll = stars.AddComponent<star1>();
            scroll.type = type;
            scroll.scrollSpeed = 0.1f;
        }
        // The two danger lines are Images with dangerLine, types 0 and 1, so their offsets are
        // printed under ::offset.
        for (int i = 0; i < 2; i++)
        {
            GameObject line = Img("dangerLine" + i, null, "dangerLine").gameObject;
            dangerLine scroll = line.AddComponent<dangerLine>();
            scroll.type = i;
            scroll.scrollSpeed = 0.5f;
        }
        // Four texts, e.g. dangerText, each with a dnagerText script set to its type.
        foreach (string type in new[] { "danger", "tension", "tension2", "boss" })
        {
            Txt(type + "Text").gameObject.AddComponent<dnagerText>().Types = type;
        }
        Img("backToGame", null, "backToGame").gameObject.AddComponent<backTogameBtn>();
        Spr("kiteman").gameObject.AddComponent<kiteman>();
        Img("loader", null, "loader").gameObject.AddComponent<loader>();
        GameObject boxDeleter = Obj("boxDeleter", null, "Untagged", 0, -10);
        // The box item is given the boxDeleter object, 10 units below the origin, as its
        // transform.
        Spr("boxItem").gameObject.AddComponent<boxItem>().boxDeleter = boxDeleter.transform;
        Sounding<audioPlay>(Obj("audioPlay"));
    }

    static void Shop()
    {
        // The shop canvas is enabled from the start and passed to the close button as Iap.
        Canvas screen = Cnv("shopCanvas");
        GameObject c = screen.gameObject;
        shop s = Obj("shop").AddComponent<shop>();
        s.shopTitle = Txt("shopTitle", c);
        s.diamond = Txt("diamond", c);
        s.coin = Txt("coin", c);
        s.PurchaseBack = Img("PurchaseBack", c);
        s.purchaseWindow = Img("purchaseWindow", c);
        GameObject window = s.purchaseWindow.gameObject;
        s.purchaseQuestion = Txt("purchaseQuestion", window);
        s.used = Txt("used", window);
        s.prices = Txt("prices", window);
        s.TypeSprite = Img("TypeSprite", window);
        s.Loader = Img("Loader", window, "loader");
        s.Loading = Img("Loading", window, "loading");
        s.Complete = Txt("Complete", window);
        s.Close = Txt("Close", window);
        s.notDia = Cnv("notDia", c);
        s.notDiaText = Txt("notDiaText", s.notDia.gameObject);
        s.notDiaBtnText = Txt("notDiaBtnText", s.notDia.gameObject);
        s.notCoin = Cnv("notCoin", c);
        s.notCoinText = Txt("notCoinText", s.notCoin.gameObject);
        s.notCoinBtnText = Txt("notCoinBtnText", s.notCoin.gameObject);
        s.coinSprite = Art("coin");
        s.diamondSprite = Art("diamond");
        // Five description texts, e.g. "boxDesc" with tag "BoxDesc", all under the canvas.
        foreach (string item in new[] { "Box", "Coin", "Dash", "Magnet", "Potion" })
            Txt(item.ToLower() + "Desc", c, item + "Desc");
        // Twelve buttons tagged purchaseBTN, named by item and amount, each with a child called
        // "label", so the labels are told apart only by path, e.g. shopCanvas/coin 10000/label.
        foreach (string item in new[] { "itembox 1", "itembox 5", "itembox 60", "coin 10000", "coin 120000", "warp 1",
            "warp 12", "magnet 1", "magnet 12", "potion 1", "potion 12", "potion 30" })
            Txt("label", Obj(item, c, "purchaseBTN"));
        Closer(screen);
    }

    static void DiaShop()
    {
        Canvas screen = Cnv("diaShopCanvas");
        GameObject c = screen.gameObject;
        InAppPurchaser p = Obj("InAppPurchaser").AddComponent<InAppPurchaser>();
        // Each pack gets a moneyType text tagged moneyType, plus title, desc and price returned in
        // that order, which the indices 0, 1 and 2 below rely on.
        Text[] Pack(string name)
        {
            GameObject pack = Obj(name, c);
            Txt("moneyType", pack, "moneyType");
            return new[] { Txt("title", pack), Txt("desc", pack), Txt("price", pack) };
        }
        Text[] t = Pack("firstpack");
        p.firstPackTitle = t[0]; p.firstPackDesc = t[1]; p.firstPackPrice = t[2];
        t = Pack("coindiapackage");
        p.coinDiaTitle = t[0]; p.coinDiaDesc = t[1]; p.coinDiaPrice = t[2];
        t = Pack("diamondpack");
        p.diaPackTitle = t[0]; p.diaPackDesc = t[1]; p.diaPackPrice = t[2];
        t = Pack("diamond100");
        p.dia100Title = t[0]; p.dia100Desc = t[1]; p.dia100Price = t[2];
        t = Pack("diamon300");
        p.dia300Title = t[0]; p.dia300Desc = t[1]; p.dia300Price = t[2];
        t = Pack("diamond500");
        p.dia500Title = t[0]; p.dia500Desc = t[1]; p.dia500Price = t[2];
        t = Pack("diamond1000");
        p.dia1000Title = t[0]; p.dia1000Desc = t[1]; p.dia1000Price = t[2];
        p.diaText = Txt("diaText", c);
        p.coinText = Txt("coinText", c);
        Closer(screen);
    }

    /// <summary>The kite part pictures, tagged kite_some: SET_up, _down, _left, _right and _tail
    /// for each set and for the default set "kite".</summary>
    static void KiteParts()
    {
        // The list copies main.kiteGameName and adds "kite", so N sets give 5 × (N + 1) pictures,
        // each tagged kite_some with art named after it, e.g. "kite_up".
        GameObject parts = Obj("kiteParts");
        var sets = new List<string>(main.kiteGameName) { "kite" };
        foreach (string set in sets)
            foreach (string part in new[] { "_up", "_down", "_left", "_right", "_tail" })
                Spr(set + part, parts, null, "kite_some");
    }

    static void BoxOpen()
    {
        Obj("kiteList").AddComponent<kiteList>();
        KiteParts();
        GameObject rewards = Obj("rewards");
        // Reward names are used exactly as written, each tagged itemList, with art named after the
        // object.
        foreach (string item in new[] { "coin", "diasmond", "dash", "magneto", "potion" })
            Spr(item, rewards, null, "itemList");
        Canvas screen = Cnv("boxOpen");
        boxOPEN b = Sounding<boxOPEN>(Obj("boxOPEN"));
        // The no-box canvas is built disabled, while the box screen itself is enabled.
        b.noBox = Cnv("noBox", null, false);
        b.boxOpen = screen;
        GameObject c = screen.gameObject;
        b.BackWhite = Img("BackWhite", c);
        // Alpha 0, so Game.State shows this image's ::alpha as 0 until a script fades it in.
        b.BackWhite.color = new Color(1, 1, 1, 0);
        b.BOX = Img("BOX", c, "box");
        b.ItemName = Txt("ItemName", c);
        b.Option = Txt("Option", c);
        b.OPEN = Obj("OPEN", c).AddComponent<Button>();
        b.boxCount = Txt("boxCount", c);
        b.Close = Obj("Close", c).AddComponent<Button>();
        Closer(screen);
    }

    static void Upgrade()
    {
        Canvas screen = Cnv("upgradeCanvas");
        GameObject c = screen.gameObject;
        upgrade u = Obj("upgrade").AddComponent<upgrade>();
        u.upgradeSound = Obj("upgradeSound").AddComponent<AudioSource>();
        u.Title = Txt("Title", c);
        u.coinText = Txt("coinText", c);
        u.descText = Txt("descText", c);
        // Each stat gets a row, and a Text for a part only where upgrade has a public field named
        // stat plus part, e.g. energyTextNum; Txt runs only after the field is found, so unmatched
        // parts make no object.
        foreach (string stat in new[] { "energy", "speed", "fever", "wind", "attack", "missile", "warp", "magnet", "potion" })
        {
            GameObject row = Obj(stat, c);
            foreach (string part in new[] { "Text", "TextNum", "TextPlus", "TextPrice" })
            {
                var field = typeof(upgrade).GetField(stat + part);
                if (field != null) field.SetValue(u, Txt(part, row));
            }
        }
        u.notCoin = Img("notCoin", c);
        Closer(screen);
    }

    static void Equipment()
    {
        Obj("kiteList").AddComponent<kiteList>();
        KiteParts();
        Canvas screen = Cnv("equipmentCanvas");
        GameObject c = screen.gameObject;

        // The equipped kite preview shows up, down, left and right with the same cached sprites
        // KiteParts names, e.g. "kite_up", plus a "blah" piece.
        GameObject kiteShown = Obj("kite", c);
        foreach (string part in new[] { "up", "down", "left", "right", "tail", "blah" })
            Img(part, kiteShown, part == "blah" ? "blah" : "kite_" + part);
        GameObject info = Img("info", c).gameObject;
        Img("kite", info);
        foreach (string text in new[] { "kiteNAME", "where", "option", "optionValue", "setBonus", "setBonusValue" })
            Txt(text, info);
        GameObject stats = Obj("stats", c);
        foreach (string text in new[] { "energy", "energyNum", "speed", "speedNum", "fever time", "feverTimeNum",
            "wind resist", "windResistNum", "set", "set Value" })
            Txt(text, stats);

        equipment e = Obj("equipment").AddComponent<equipment>();
        e.EquipmentTitle = Txt("EquipmentTitle", c);
        e.info = info.GetComponent<Image>();
        e.Content = Obj("Content", c).transform;
        e.kiteItems = Img("kiteItems", c);
        // Fixed size and position for the item strip; its four choices each get the preview, the
        // info panel and the stats group.
        e.kiteItems.rectTransform.sizeDelta = new Vector2(600, 217);
        e.kiteItems.transform.localPosition = new Vector3(0, -1, 0);
        foreach (string part in new[] { "up", "down", "left", "right" })
        {
            kiteItemChoice choice = Img(part, e.kiteItems.gameObject, "kite_" + part).gameObject.AddComponent<kiteItemChoice>();
            choice.Kite = kiteShown.transform;
            choice.info = info.transform;
            choice.Canvas = stats.transform;
        }
        Closer(screen);
    }

    static void Collection()
    {
        Canvas screen = Cnv("collectionCanvas");
        GameObject c = screen.gameObject;
        GameObject pictures = Obj("kitePictures");
        foreach (string label in kiteLabels)
            Img(label, pictures, label.ToLower() + "_kite", "kiteLists");
        collect k = Obj("collect").AddComponent<collect>();
        k.collectTitle = Txt("collectTitle", c);
        k.q = Art("q");
        // collect must have a public field named after each entry of main.kiteGameName; each gets
        // an image with a "name" text under it.
        foreach (string set in main.kiteGameName)
        {
            Image picture = Img(set, c);
            Txt("name", picture.gameObject);
            typeof(collect).GetField(set).SetValue(k, picture);
        }
        Closer(screen);
    }

    static void Tutorial()
    {
        Canvas screen = Cnv("tutorialCanvas");
        GameObject c = screen.gameObject;
        tutorial t = Obj("tutorial").AddComponent<tutorial>();
        t.bg = Img("bg", c);
        t.mentCover = Img("mentCover", c);
        t.mentCover2 = Img("mentCover2", c);
        t.user = Img("user", t.mentCover.gameObject);
        t.userName = Txt("userName", t.mentCover.gameObject);
        t.ment = Txt("ment", t.mentCover.gameObject);
        t.nextTxt = Txt("nextTxt", t.mentCover.gameObject);
        t.user2 = Img("user2", t.mentCover2.gameObject);
        t.userName2 = Txt("userName2", t.mentCover2.gameObject);
        t.ment2 = Txt("ment2", t.mentCover2.gameObject);
        t.nextTxt2 = Txt("nextTxt2", t.mentCover2.gameObject);
        t.kiteman = Art("kiteman");
        t.spaceman = Art("spaceman");
        t.marsman = Art("marsman");
        t.dev = Art("dev");
        // Sets the fields bg0 to bg14 on tutorial by name, each from art "tutorial_bg" plus the
        // index; this screen has no close button.
        for (int i = 0; i < 15; i++)
            typeof(tutorial).GetField("bg" + i).SetValue(t, Art("tutorial_bg" + i));
    }

    static void Ending()
    {
        GameObject movie = Obj("movie");
        movie.AddComponent<RawImage>();
        testmov m = movie.AddComponent<testmov>();
        m.tmS = Obj("tmS").AddComponent<Button>();
        // Scale 0 makes the button report as not shown until a script scales it up.
        m.tmS.transform.localScale = new Vector3(0, 0, 0);
    }

    static void Community()
    {
        webview w = Obj("webview").AddComponent<webview>();
        w.Close = Img("Close", null, "close");
        // The web view's close image starts at scale 0; the screen's own close object has no
        // canvas.
        w.Close.transform.localScale = new Vector3(0, 0, 0);
        Closer(null);
    }
}
