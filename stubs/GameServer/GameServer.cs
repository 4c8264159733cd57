// Stand-in of the game's server (not on this machine): HTTP on loopback at the address main.url
// names, answering the five pages the game asks for. It keeps no accounts: userId may be empty.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

public sealed class GameServer : IDisposable
{
    // The price of each item the shop sells, in diamonds or coins as the shop charges it.
    static readonly Dictionary<string, int> prices = new Dictionary<string, int>
    {
        { "itembox 1", 25 }, { "itembox 5", 100 }, { "itembox 60", 1000 }, { "coin 10000", 100 },
        { "coin 120000", 1000 }, { "warp 1", 200 }, { "warp 12", 25 }, { "magnet 1", 200 },
        { "magnet 12", 25 }, { "potion 1", 200 }, { "potion 12", 50 }, { "potion 30", 5000 },
    };

    readonly HttpListener listener = new HttpListener();
    readonly Random random = new Random();

    /// <summary>Every page asked for, with its query, in order.</summary>
    public readonly ConcurrentQueue<string> requests = new ConcurrentQueue<string>();

    /// <summary>Starts answering at url, such as http://localhost:8787.</summary>
    public GameServer(string url)
    {
        listener.Prefixes.Add(url.TrimEnd('/') + "/");
        listener.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            requests.Enqueue(context.Request.Url.PathAndQuery);
            string answer = Answer(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.QueryString["item"]);
            context.Response.StatusCode = answer == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(answer ?? "");
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    string Answer(string page, string item)
    {
        switch (page)
        {
            case "purchase.php":
                int price;
                prices.TryGetValue(item ?? "", out price);
                return Json(item, price);
            case "inAppPurchase.php":
                return Json(item, 0);
            case "upgrage.php":
            case "kiteEquip.php":
                return "ok";
            case "boxOpen.php":
                return BoxReward();
        }
        return null;
    }

    static string Json(string item, int price)
    {
        return "{\"item\":\"" + (item ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",\"price\":" + price + "}";
    }

    // One reward at random: a kite part, or some coins, diamonds, warps, magnets or potions.
    string BoxReward()
    {
        lock (random)
        {
            switch (random.Next(6))
            {
                case 0: return "kite-" + main.kiteGameName[random.Next(main.kiteGameName.Length)] + "_" + random.Next(1, 5);
                case 1: return "coin-" + (random.Next(1, 11) * 100);
                case 2: return "dia-" + random.Next(1, 11);
                case 3: return "warp-" + random.Next(1, 4);
                case 4: return "magnet-" + random.Next(1, 4);
                default: return "potion-" + random.Next(1, 4);
            }
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
