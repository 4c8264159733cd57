// Stand-in of the Unity engine (not on this machine): saves, JSON, web requests, scenes, logging,
// the platform and the phone's movie player, with only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>Saved values, kept in the save file the host names so a later start sees them.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
        static string file;

        /// <summary>The host names the save file; what it holds is loaded.</summary>
        public static void UseFile(string path)
        {
            file = path;
            values = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                : new Dictionary<string, JsonElement>();
        }

        /// <summary>Every saved key and its value, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, string>> All
        {
            get { return values.Select(v => new KeyValuePair<string, string>(v.Key, v.Value.ToString())); }
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
        }
        public static string GetString(string key)
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
        }
        public static void SetInt(string key, int value) { Set(key, JsonSerializer.SerializeToElement(value)); }
        public static void SetString(string key, string value) { Set(key, JsonSerializer.SerializeToElement(value)); }
        public static void DeleteKey(string key)
        {
            values.Remove(key);
            Save();
        }

        static void Set(string key, JsonElement value)
        {
            values[key] = value;
            Save();
        }

        static void Save()
        {
            if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(values));
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }

    /// <summary>An HTTP GET; text is "" when nothing answers. A coroutine waiting on it resumes the
    /// frame after the answer.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;

        public WWW(string url) { request = Get(url); }

        static async Task<string> Get(string url)
        {
            try
            {
                using (HttpResponseMessage answer = await client.GetAsync(url))
                    return await answer.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string text { get { return request.Result; } }
        public override bool keepWaiting
        {
            get
            {
                request.Wait();
                return false;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception.GetType().Name + ": " + exception.Message); }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Hindi, Unknown
    }

    public static class Application
    {
        /// <summary>This machine's platform.</summary>
        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }

        /// <summary>The language of the process's culture (LANG=ko_KR.UTF-8 gives Korean).</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && !Equals(culture.Parent, CultureInfo.InvariantCulture)) culture = culture.Parent;
                return Enum.TryParse(culture.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }
    }

    /// <summary>The phone's movie player: reports the movie it is asked to play; plays nothing.</summary>
    public static class Handheld
    {
        public static void PlayFullScreenMovie(string path) { Console.WriteLine("movie played: " + path); }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; }
        public Scene(string name) { this.name = name; }
    }

    /// <summary>Loads and unloads scenes at the end of the frame; the host's builder makes a
    /// scene's objects when it loads, and unloading destroys them.</summary>
    public static class SceneManager
    {
        /// <summary>Set by the host: builds the named scene's objects, false for a scene it doesn't know.</summary>
        public static Func<string, bool> builder;
        static readonly List<string> loaded = new List<string>();
        static readonly List<(string scene, bool load, LoadSceneMode mode, AsyncOperation done)> queue =
            new List<(string, bool, LoadSceneMode, AsyncOperation)>();
        static string building;

        public static IReadOnlyList<string> loadedScenes { get { return loaded; } }
        internal static string sceneForNewObjects { get { return building ?? loaded.FirstOrDefault(); } }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName, mode); }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var done = new AsyncOperation();
            queue.Add((sceneName, true, mode, done));
            return done;
        }

        /// <summary>Null when the scene isn't loaded or about to load.</summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            if (!loaded.Contains(sceneName) && !queue.Any(q => q.load && q.scene == sceneName)) return null;
            var done = new AsyncOperation();
            queue.Add((sceneName, false, LoadSceneMode.Additive, done));
            return done;
        }

        internal static void ProcessQueue()
        {
            while (queue.Count > 0)
            {
                var (scene, load, mode, done) = queue[0];
                queue.RemoveAt(0);
                if (!load || mode == LoadSceneMode.Single)
                {
                    foreach (GameObject o in Host.objects.ToList())
                        if (o.transform.parent == null && (mode == LoadSceneMode.Single || o.sceneName == scene)) Host.DestroyNow(o);
                    if (mode == LoadSceneMode.Single) loaded.Clear(); else loaded.Remove(scene);
                }
                if (load)
                {
                    building = scene;
                    try
                    {
                        if (builder != null && builder(scene)) loaded.Add(scene);
                        else Debug.LogError("Scene '" + scene + "' couldn't be loaded: the host doesn't build it");
                    }
                    finally
                    {
                        building = null;
                    }
                }
                done.isDone = true;
            }
        }

        internal static void Clear()
        {
            loaded.Clear();
            queue.Clear();
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Only so the scripts' using lines resolve; the game shows no ads here.</summary>
    internal static class AdvertisementsNamespace { }
}

namespace UnityEngine.Video
{
    /// <summary>Only so the scripts' using lines resolve.</summary>
    internal static class VideoNamespace { }
}
