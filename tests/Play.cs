// The tests' way into the game: a new start through the example's scenes, with the server stand-in
// on a free port (or a server that gives one fixed answer), and what the game logged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static GameServer server;
    static string serverUrl;
    static Dictionary<FieldInfo, object> firstStatics;
    static HttpListener fixedServer;
    public static StringWriter log;

    /// <summary>A new start of the game, as a new process: its statics as first loaded, the save
    /// holding saveJson, the title up.</summary>
    public static string Start(string saveJson = "{}", int frames = 200, string saveFile = null)
    {
        if (server == null)
        {
            serverUrl = "http://localhost:" + FreePort();
            server = new GameServer(serverUrl);
            firstStatics = typeof(main).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        }
        foreach (var pair in firstStatics) pair.Key.SetValue(null, pair.Value);
        main.url = serverUrl;
        fixedServer?.Close();
        log = new StringWriter();
        Console.SetOut(log);
        if (saveFile == null)
        {
            saveFile = Path.GetTempFileName();
            File.WriteAllText(saveFile, saveJson);
        }
        Game.Start(saveFile, frames);
        return saveFile;
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Points main.url at a server that answers every page with text.</summary>
    public static void Answer(string text)
    {
        fixedServer?.Close();
        string url = "http://localhost:" + FreePort();
        fixedServer = new HttpListener();
        fixedServer.Prefixes.Add(url + "/");
        fixedServer.Start();
        HttpListener listener = fixedServer;
        Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                byte[] body = System.Text.Encoding.UTF8.GetBytes(text);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        });
        main.url = url;
    }

    /// <summary>Frames pass until done holds, at most most of them.</summary>
    public static void FramesUntil(Func<bool> done, int most = 5000)
    {
        for (int i = 0; i < most && !done(); i++) Game.Frames(1);
        Xunit.Assert.True(done());
    }

    /// <summary>The screen's close button closes it, then it opens again and a frame passes.</summary>
    public static void Reopen(string scene)
    {
        Game.Click("close", "unloadLevel", scene);
        Game.Frames(8);
        Game.Load(scene);
        Game.Frames(1);
    }

    public static T Get<T>(string id) { return Game.Find(id).GetComponent<T>(); }
    public static string Text(string id) { return Get<Text>(id).text; }
    public static bool Shown(string id) { return Game.Find(id).transform.localScale.x != 0; }
    public static string Sprite(string id) { return Get<Image>(id).sprite.name; }
    public static int Played(string id) { return Get<AudioSource>(id).playCount; }
    public static bool Loaded(string scene) { return UnityEngine.SceneManagement.SceneManager.loadedScenes.Contains(scene); }
}
