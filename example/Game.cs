// The host's part (Unity's player): loads the first scene, runs frames, passes a player's taps and
// the objects' contacts to the game's scripts, and tells what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    static Dictionary<string, string> shown = new Dictionary<string, string>();
    static Dictionary<GameObject, string> shownIds = new Dictionary<GameObject, string>();

    /// <summary>A new start: the save file, then the first scene (the one holding starter), and
    /// frames until the title is up.</summary>
    public static void Start(string saveFile, int frames = 200)
    {
        Host.Reset();
        idOf.Clear();
        PlayerPrefs.UseFile(saveFile);
        SceneManager.builder = Build;
        shown = State();
        SceneManager.LoadScene("starter");
        Frames(frames);
    }

    // Builds a scene and takes its objects as they were built, so that what their scripts change
    // afterwards is told.
    static bool Build(string scene)
    {
        bool built = Scenes.Build(scene);
        foreach (var pair in State())
            if (!shown.ContainsKey(pair.Key) && !pair.Key.StartsWith("scene::")) shown[pair.Key] = pair.Value;
        return built;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.RunFrame();
    }

    /// <summary>An object, active or not, by its path (a/b), the end of its path, or its name; a
    /// second object of one path is PATH#2, and so on.</summary>
    public static GameObject Find(string id)
    {
        var ids = Ids();
        foreach (var pair in ids) if (pair.Key == id) return pair.Value;
        foreach (var pair in ids) if (pair.Key.EndsWith("/" + id)) return pair.Value;
        foreach (var pair in ids) if (pair.Value.name == id) return pair.Value;
        return null;
    }

    /// <summary>A tap on a button whose OnClick calls METHOD(ARG) on a script of the object, or
    /// GameObject.SetActive; then a frame passes, and one more when a screen opened or closed.</summary>
    public static void Click(string id, string method, string arg = null)
    {
        GameObject target = Find(id);
        if (target == null) { Console.WriteLine("no object " + id); return; }
        GameObject overlay;
        if (Scenes.overlays.TryGetValue(target, out overlay) && overlay && overlay.activeInHierarchy && overlay.transform.localScale.x != 0)
            Console.WriteLine("the tap lands on " + overlay.name);
        else if (method == "SetActive") target.SetActive(arg == "true");
        else
        {
            MethodInfo call = null;
            MonoBehaviour script = null;
            foreach (MonoBehaviour s in target.GetComponents<MonoBehaviour>())
            {
                call = s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
                script = s;
                if (call != null) break;
            }
            if (call == null) { Console.WriteLine("no method " + method + " on " + id); return; }
            object[] args = call.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType)).ToArray();
            try { call.Invoke(script, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
        string scenes = string.Join(",", SceneManager.loadedScenes);
        Frames(1);
        if (scenes != string.Join(",", SceneManager.loadedScenes)) Frames(1);
    }

    /// <summary>The two objects' colliders meet; then a frame passes.</summary>
    public static void Touch(string a, string b)
    {
        GameObject first = Find(a), second = Find(b);
        if (first == null || second == null) { Console.WriteLine("no object " + (first == null ? a : b)); return; }
        if (!Host.Touch(first, second)) Console.WriteLine("no collider on " + a + " or " + b);
        Frames(1);
    }

    /// <summary>Opens a screen additively, as the menu's buttons do; then three frames pass, so it
    /// has started, and so have the objects its Start made.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene, LoadSceneMode.Additive);
        Frames(3);
    }

    // Each object's path; a second object of one path is PATH#2, and so on. An object keeps its
    // id while it stays under the same parent.
    static Dictionary<GameObject, string> idOf = new Dictionary<GameObject, string>();

    static List<KeyValuePair<string, GameObject>> Ids()
    {
        var ids = new Dictionary<GameObject, string>();
        var used = new HashSet<string>();
        string Id(GameObject o)
        {
            if (ids.TryGetValue(o, out string id)) return id;
            string path = (o.transform.parent == null ? "" : Id(o.transform.parent.gameObject) + "/") + o.name;
            if (!idOf.TryGetValue(o, out id) || (id != path && !id.StartsWith(path + "#")) || used.Contains(id))
            {
                id = path;
                for (int n = 2; used.Contains(id) || idOf.Any(p => p.Key != o && p.Value == id && p.Key); n++) id = path + "#" + n;
            }
            used.Add(id);
            return ids[o] = id;
        }
        foreach (GameObject o in Host.Objects) Id(o);
        idOf = ids;
        return Host.Objects.Select(o => new KeyValuePair<string, GameObject>(ids[o], o)).ToList();
    }

    static string Show(float f) { return (Math.Abs(f) < 0.005f ? 0f : f).ToString("0.##", CultureInfo.InvariantCulture); }

    /// <summary>What a player would see, saved values and main's static values, one line a key;
    /// an object's own key ("ID") holds the scene it belongs to.</summary>
    static Dictionary<string, string> State()
    {
        var state = new Dictionary<string, string>();
        foreach (string scene in SceneManager.loadedScenes) state["scene::" + scene] = "loaded";
        foreach (var pair in PlayerPrefs.All) state["saved::" + pair.Key] = pair.Value;
        foreach (FieldInfo f in typeof(main).GetFields(BindingFlags.Public | BindingFlags.Static))
            if (!f.FieldType.IsArray) state["static::" + f.Name] = Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture);
        foreach (var pair in Ids())
        {
            string id = pair.Key;
            GameObject o = pair.Value;
            Transform root = o.transform;
            while (root.parent != null) root = root.parent;
            state[id] = root.gameObject.scene.name;
            state[id + "::is"] = o.activeSelf ? "active" : "inactive";
            Vector3 scale = o.transform.localScale;
            state[id + "::is shown"] = scale.x == 0 || scale.y == 0 ? "no (scale 0)" : scale.x == 1 && scale.y == 1 ? "yes" : "yes (scale " + Show(scale.x) + ")";
            if (o.tag == "missile" || o.tag == "myMissle") state[id + "::at"] = o.transform.position.ToString();
            foreach (Component c in o.GetComponents<Component>())
            {
                switch (c)
                {
                    case Camera _:
                    case bgNew _:
                    case backTogameBtn _:
                    case kiteman _:
                    case boxItem _:
                    case dragon _:
                        state[id + "::at"] = o.transform.position.ToString();
                        break;
                    case loader _: state[id + "::turned"] = Show(o.transform.rotation.z); break;
                    case Text t:
                        state[id + "::text"] = t.text.Replace("\n", "\\n");
                        state[id + "::alpha"] = Show(t.color.a);
                        break;
                    case Image i:
                        state[id + "::sprite"] = i.sprite == null ? "none" : i.sprite.name;
                        state[id + "::alpha"] = Show(i.color.a);
                        if (c.GetComponent<dangerLine>() != null) state[id + "::offset"] = i.material.mainTextureOffset.ToString();
                        break;
                    case SpriteRenderer s:
                        state[id + "::sprite"] = s.sprite == null ? "none" : s.sprite.name;
                        if (c.GetComponent<star1>() != null) state[id + "::offset"] = s.material.mainTextureOffset.ToString();
                        break;
                    case Canvas v: state[id + "::canvas"] = v.enabled ? "shown" : "hidden"; break;
                    case AudioSource a: state[id + "::sound"] = a.playCount.ToString(); break;
                    case ParticleSystem p: state[id + "::particles"] = p.isPlaying ? "playing" : "stopped"; break;
                    case WebViewObject w:
                        state[id + "::web view"] = w.url + (w.visibility ? " shown" : " hidden") + ", margins " + w.left + "," + w.top + "," + w.right + "," + w.bottom;
                        break;
                }
            }
        }
        return state;
    }

    /// <summary>Prints what changed since the last call, one line each.</summary>
    public static void PrintChanges()
    {
        Dictionary<string, string> now = State();
        var renamed = idOf.Where(p => shownIds.TryGetValue(p.Key, out string was) && was != p.Value)
            .ToDictionary(p => shownIds[p.Key], p => p.Value);
        var unloaded = shown.Keys.Where(k => k.StartsWith("scene::") && !now.ContainsKey(k)).Select(k => k.Substring(7)).ToList();
        var loaded = now.Keys.Where(k => k.StartsWith("scene::") && !shown.ContainsKey(k)).Select(k => k.Substring(7)).ToList();
        foreach (string scene in unloaded) Console.WriteLine("scene " + scene + " unloaded");
        foreach (string scene in loaded) Console.WriteLine("scene " + scene + " loaded");
        foreach (var pair in shown.Where(p => !now.ContainsKey(p.Key)))
        {
            if (pair.Key.StartsWith("saved::")) Console.WriteLine("saved " + pair.Key.Substring(7) + " deleted");
            else if (!pair.Key.Contains("::") && now.ContainsKey("scene::" + pair.Value) && !loaded.Contains(pair.Value))
                Console.WriteLine(renamed.ContainsKey(pair.Key) ? pair.Key + " is now " + renamed[pair.Key] : "destroyed " + pair.Key);
            else if (pair.Key.EndsWith("::web view") && now.ContainsKey(pair.Key.Substring(0, pair.Key.Length - 10)))
                Console.WriteLine(pair.Key.Replace("::", " ") + " removed");
        }
        foreach (var pair in now)
        {
            if (shown.TryGetValue(pair.Key, out string before) && before == pair.Value) continue;
            int cut = pair.Key.IndexOf("::", StringComparison.Ordinal);
            string id = cut < 0 ? pair.Key : pair.Key.Substring(0, cut), kind = cut < 0 ? "" : pair.Key.Substring(cut + 2);
            if (id == "scene") continue;
            if (id == "saved" || id == "static") Console.WriteLine((id == "static" ? "main." : "saved ") + kind + " = " + pair.Value);
            else if (kind == "")
            {
                int parent = id.LastIndexOf('/');
                if (!loaded.Contains(pair.Value) && (parent < 0 || shown.ContainsKey(id.Substring(0, parent))) && !renamed.ContainsValue(id))
                    Console.WriteLine("made " + id);
            }
            else if (!shown.ContainsKey(id) && (kind != "text" && kind != "web view" || pair.Value == "")) continue;
            else if (kind == "text") Console.WriteLine(id + ": " + pair.Value);
            else if (kind == "sound") Console.WriteLine(id + " sound played");
            else Console.WriteLine(id + " " + kind + " " + pair.Value);
        }
        shown = now;
        shownIds = new Dictionary<GameObject, string>(idOf);
    }
}
