// Stand-in of the Unity engine (not on this machine): objects, components, transforms and the
// host's frame loop, with only the members the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        /// <summary>Copies a GameObject, or the GameObject of a component, with its components and
        /// children; the copy is named "NAME(Clone)". For a component the copy's component is returned.</summary>
        public static T Instantiate<T>(T original) where T : Object { return Copy(original, null, Quaternion.identity); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Copy(original, position, rotation);
        }

        static T Copy<T>(T original, Vector3? position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CopyTree(map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position ?? source.transform.position;
            copy.transform.rotation = position.HasValue ? rotation : source.transform.rotation;
            foreach (Object made in map.Values)
            {
                if (!(made is MonoBehaviour)) continue;
                foreach (FieldInfo field in made.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (field.GetValue(made) is Object inside && map.TryGetValue(inside, out Object mapped))
                        field.SetValue(made, mapped);
                }
            }
            return (T)map[original];
        }

        /// <summary>Destroys an object (with its children) or a component at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Host.toDestroy.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        bool active = true;
        internal string sceneName;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, unlike Unity, where only UI objects carry
            // one and others a plain Transform.
            transform = new RectTransform();
            transform.go = this;
            sceneName = SceneManager.sceneForNewObjects;
            Host.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            // Awake and OnEnable are not called on the new component, unlike Unity, which calls
            // them inside AddComponent.
            var component = (Component)Activator.CreateInstance(type);
            component.go = this;
            components.Add(component);
            return component;
        }

        /// <summary>The transform first, then the other components in the order added.</summary>
        public T[] GetComponents<T>()
        {
            var all = new List<Component> { transform };
            all.AddRange(components.Where(c => !c.destroyed));
            return all.OfType<T>().ToArray();
        }

        public Scene scene { get { return new Scene(sceneName); } }

        public T GetComponent<T>()
        {
            if (transform is T t) return t;
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            return default(T);
        }

        internal GameObject CopyTree(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.rotation = transform.rotation;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)transform).sizeDelta;
            foreach (Component c in components.Where(c => !c.destroyed))
            {
                Component made = c.CloneFor(copy);
                copy.components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in transform.children.ToList())
            {
                GameObject childCopy = child.gameObject.CopyTree(map);
                childCopy.transform.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy.transform);
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }

        /// <summary>An active object by name, or by path from a root object ("a/b").</summary>
        public static GameObject Find(string name)
        {
            // A leading slash is trimmed, so "/a" finds any active object named a, where Unity
            // searches only root objects for it.
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject o in Host.objects.ToList())
            {
                if (!o.activeInHierarchy || o.name != path[0]) continue;
                if (path.Length == 1) return o;
                if (o.transform.parent != null) continue;
                Transform found = o.transform.Find(string.Join("/", path.Skip(1)));
                if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
            }
            return null;
        }

        /// <summary>
        /// Any tag is accepted: an undefined tag gives an empty array here and null from
        /// FindGameObjectWithTag, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }

        internal virtual Component CloneFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.go = owner;
            return copy;
        }
    }

    /// <summary>Position, rotation and scale, with a parent and children. A child's position follows
    /// its parent's position (this stand-in does not rotate or scale children with their parent).</summary>
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                gameObject.sceneName = newParent.gameObject.sceneName;
            }
            position = world;
        }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>A child by name, or by path such as "a/b"; inactive children are found too.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == part && !c.destroyed);
                if (current == null) return null;
            }
            return current;
        }

        public void Translate(Vector3 translation) { localPosition += rotation * translation; }

        internal override Component CloneFor(GameObject owner) { throw new InvalidOperationException(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield now, then on later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            if (coroutine.Step()) Host.coroutines.Add(coroutine);
            return coroutine;
        }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (MonoBehaviour)Activator.CreateInstance(GetType());
            copy.go = owner;
            copy.enabled = enabled;
            // Only public fields are copied; private fields, even ones Unity serializes through
            // SerializeField, keep the defaults of a new instance.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                field.SetValue(copy, field.GetValue(this));
            return copy;
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly double until;
        public WaitForSecondsRealtime(float time) { until = Time.unscaledClock + time - 1e-6; }
        public override bool keepWaiting { get { return Time.unscaledClock < until; } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal readonly int startFrame = Host.frameCount;
        object waitingOn;
        double until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        /// <summary>Resumes the routine unless what it waits for is still pending; false once it ends.</summary>
        internal bool Step()
        {
            // Only WaitForSeconds, custom yield instructions and AsyncOperation hold the routine;
            // a yielded Coroutine or plain IEnumerator lets it resume on the next frame, unlike
            // Unity, which waits for that nested routine to finish.
            if (waitingOn is WaitForSeconds && Time.scaledClock < until) return true;
            if (waitingOn is CustomYieldInstruction wait && wait.keepWaiting) return true;
            if (waitingOn is AsyncOperation operation && !operation.isDone) return true;
            try
            {
                if (!routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            waitingOn = routine.Current;
            if (waitingOn is WaitForSeconds seconds) until = Time.scaledClock + seconds.seconds - 1e-6;
            return true;
        }
    }

    /// <summary>The host's side of the engine: runs frames and reports contacts.</summary>
    public static class Host
    {
        public const float frameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static int frameCount;
        static float fixedClock;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Every live object, active or not, in the order made.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>One frame: Start where due, FixedUpdate, Update, coroutines, then destroys and
        /// scene loads.</summary>
        public static void RunFrame()
        {
            frameCount++;
            Time.scaledClock += Time.deltaTime;
            Time.unscaledClock += frameTime;
            // The frame calls only Start, FixedUpdate and Update on scripts, not Awake, OnEnable
            // or LateUpdate as Unity does.
            foreach (MonoBehaviour b in Running())
            {
                if (b.started) continue;
                b.started = true;
                Call(b, "Start");
            }
            // FixedUpdate runs once per frame time of scaled time passed, so not at all while
            // timeScale is 0.
            for (fixedClock += Time.deltaTime; fixedClock > frameTime / 2; fixedClock -= frameTime)
                foreach (MonoBehaviour b in Running().Where(b => b.started)) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Running().Where(b => b.started)) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.startFrame == frameCount) continue;
                if (!c.owner || !c.owner.gameObject.activeInHierarchy || !c.Step()) coroutines.Remove(c);
            }
            EndOfFrame();
        }

        static List<MonoBehaviour> Running()
        {
            return objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && !b.destroyed).ToList();
        }

        internal static void EndOfFrame()
        {
            foreach (Object o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            coroutines.RemoveAll(c => !c.owner);
            SceneManager.ProcessQueue();
        }

        /// <summary>
        /// No OnDestroy or OnDisable is called on the destroyed scripts, unlike Unity.
        /// </summary>
        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                g.destroyed = true;
                g.transform.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>The two objects' colliders meet: OnTriggerEnter2D on the scripts of both, each
        /// with the other's Collider2D. False when either has no collider.</summary>
        public static bool Touch(GameObject a, GameObject b)
        {
            // Contact needs only a Collider2D on each object, with no Rigidbody2D or trigger
            // setting checked as Unity requires.
            Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
            if (colliderA == null || colliderB == null) return false;
            foreach (MonoBehaviour s in a.components.OfType<MonoBehaviour>().ToList()) Call(s, "OnTriggerEnter2D", colliderB);
            foreach (MonoBehaviour s in b.components.OfType<MonoBehaviour>().ToList()) Call(s, "OnTriggerEnter2D", colliderA);
            return true;
        }

        /// <summary>Calls a script's callback if it has one; an exception is logged and the frame goes on.</summary>
        static void Call(MonoBehaviour script, string name, params object[] args)
        {
            if (script.destroyed) return;
            var key = (script.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        /// <summary>Forgets every object, coroutine and scene, and sets time back, as a new start.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            SceneManager.Clear();
            Time.timeScale = 1;
            Time.scaledClock = 0;
            fixedClock = 0;
            Time.unscaledClock = 0;
        }
    }
}
