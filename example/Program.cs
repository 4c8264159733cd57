// The host's part: starts the game server's stand-in and the game, then reads a player's commands,
// one a line, from standard input (load SCENE, click OBJECT METHOD [ARG], touch OBJECT OTHER,
// frames N) and prints what changed after each.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        string saveFile = args.Length > 0 ? args[0] : "kite-save.json";
        string serverUrl = Environment.GetEnvironmentVariable("KITE_GAME_SERVER") ?? "http://localhost:8787";
        GameServer server = null;
        try { server = new GameServer(serverUrl); }
        catch (Exception e) { Console.WriteLine("game server not started at " + serverUrl + ": " + e.Message); }

        Game.Start(saveFile);
        Game.PrintChanges();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            if (words[0] == "load" && words.Length == 2) Game.Load(words[1]);
            else if (words[0] == "click" && words.Length >= 3) Game.Click(words[1], words[2], words.Length > 3 ? words[3] : null);
            else if (words[0] == "touch" && words.Length == 3) Game.Touch(words[1], words[2]);
            else if (words[0] == "frames" && words.Length == 2 && int.TryParse(words[1], out int n)) Game.Frames(n);
            else Console.WriteLine("commands: load SCENE | click OBJECT METHOD [ARG] | touch OBJECT OTHER | frames N");
            Game.PrintChanges();
        }
        server?.Dispose();
    }
}
