// Stand-in for the Unity player loop: the scene's objects, component wiring (the Inspector's placeholders),
// Awake/OnEnable/Start/Update/OnGUI, coroutines and Invoke. The Player and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object wait;
            public float until;
            public Coroutine handle = new Coroutine();
        }

        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public float at, repeat;
        }

        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Routine> Routines = new List<Routine>();
        internal static readonly List<Pending> Invokes = new List<Pending>();
        public static readonly List<string> ScenesLoaded = new List<string>();
        public static readonly List<string> UrlsOpened = new List<string>();
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Sets the Inspector's values on a component as it is attached, before its Awake.</summary>
        public static Action<Component> Inspector;
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Starts an empty world whose persistentDataPath is the given folder.</summary>
        public static void Reset(string persistentDataPath, string dataPath)
        {
            Objects.Clear();
            Routines.Clear();
            Invokes.Clear();
            ScenesLoaded.Clear();
            UrlsOpened.Clear();
            Errors.Clear();
            Application.persistentDataPath = persistentDataPath;
            Application.dataPath = dataPath;
            Time.time = 0;
            PlayerPrefs.Load();
        }

        /// <summary>Opens a screen: a new GameObject named after the type, with that component.</summary>
        public static Component Open(Type type)
        {
            return new GameObject(type.Name).AddComponent(type);
        }

        /// <summary>The keyboard: a key pressed (down) or released, "^v" being Ctrl+V as Unity's Event.KeyboardEvent writes it; OnGUI sees it as Event.current.</summary>
        public static void Key(string key, bool down)
        {
            Event.current = new Event
            {
                control = key.StartsWith("^"),
                keyCode = (KeyCode)Enum.Parse(typeof(KeyCode), key.TrimStart('^'), true),
                type = down ? EventType.KeyDown : EventType.KeyUp
            };
        }

        public static bool Busy
        {
            get { return Routines.Count > 0 || Invokes.Any(i => i.repeat < 0); }
        }

        /// <summary>Runs one frame, then more until no coroutine or Invoke is pending, at most maxFrames.</summary>
        public static void Run(int maxFrames)
        {
            int n = 0;
            do { Frame(); n++; } while (Busy && n < maxFrames);
        }

        public static void Frame()
        {
            List<MonoBehaviour> live = Behaviours().ToList();
            foreach (MonoBehaviour b in live)
                if (!b.started && Alive(b)) { b.started = true; Start(b, "Start"); }
            foreach (MonoBehaviour b in live)
                if (b.started && Alive(b)) { Call(b, "Update"); Call(b, "OnGUI"); }
            foreach (Routine r in Routines.ToList())
                if (Routines.Contains(r) && Ready(r)) Advance(r);
            foreach (Pending p in Invokes.Where(p => p.at <= Time.time).ToList())
            {
                if (p.repeat < 0) Invokes.Remove(p); else p.at += Math.Max(p.repeat, Time.deltaTime);
                if (!p.owner.destroyed) Call(p.owner, p.method);
            }
            Time.time += Time.deltaTime;
        }

        static bool Alive(MonoBehaviour b)
        {
            return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>());
        }

        public static IEnumerable<T> All<T>() where T : Component
        {
            return Objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<T>());
        }

        public static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }

        internal static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                return Find(parts[0]).transform.Find(parts[1]).gameObject;
            }
            // A name with no active match gives a new empty object here, where Unity's
            // GameObject.Find returns null.
            return Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? new GameObject(name);
        }

        internal static GameObject FindWithTag(string tag)
        {
            // A tag with no active match gives a new object carrying that tag, where Unity returns
            // null, or throws for a tag that is not defined.
            return Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy) ?? new GameObject(tag) { tag = tag };
        }

        // The Inspector's wiring: each null public or [SerializeField] field of an engine type gets a placeholder.
        internal static void Attached(Component c)
        {
            if (c.GetType().Assembly != typeof(Object).Assembly)
            {
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(Any | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && f.GetValue(c) == null)
                        {
                            Object placeholder = Placeholder(f.FieldType, f.Name, c.transform);
                            if (placeholder != null) f.SetValue(c, placeholder);
                        }
            }
            if (Inspector != null) Inspector(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && c.gameObject.activeInHierarchy) Wake(b);
        }

        static Object Placeholder(Type type, string name, Transform parent)
        {
            if (type.Assembly != typeof(Object).Assembly || !typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
            if (typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(name);
                go.transform.SetParent(parent);
                if (type == typeof(GameObject)) return go;
                return type == typeof(Transform) ? go.transform : go.AddComponent(type);
            }
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled) Call(b, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (nowActive) Wake(b); else Call(b, "OnDisable");
            if (!nowActive) Routines.RemoveAll(r => r.owner.gameObject == go);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
        }

        /// <summary>Calls a parameterless method by name, as Unity's messages and Invoke do; returns what it returns.</summary>
        public static object Call(Component target, string method)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return Invoke(m, target, null);
            }
            return null;
        }

        /// <summary>Runs a script's method as the engine does: an exception is logged and the frame goes on.</summary>
        public static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                Errors.Add(e.InnerException);
                Debug.LogError(e.InnerException);
                return null;
            }
        }

        static void Start(MonoBehaviour b, string method)
        {
            IEnumerator e = Call(b, method) as IEnumerator;
            if (e != null) StartRoutine(b, e);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
        {
            Routine r = new Routine { owner = owner };
            r.stack.Push(e);
            Routines.Add(r);
            Advance(r);
            return r.handle;
        }

        static bool Ready(Routine r)
        {
            if (r.wait is WaitForSeconds) return Time.time >= r.until;
            if (r.wait is WWW) return ((WWW)r.wait).isDone;
            if (r.wait is AsyncOperation) return ((AsyncOperation)r.wait).isDone;
            if (r.wait is Coroutine) return ((Coroutine)r.wait).done;
            // Anything else, including null and WaitForEndOfFrame, resumes in the next frame;
            // Unity resumes after WaitForEndOfFrame at the end of the same frame.
            return true;
        }

        static void Advance(Routine r)
        {
            r.wait = null;
            while (r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Errors.Add(e);
                    Debug.LogError(e);
                    r.stack.Clear();
                    break;
                }
                if (!moved) { r.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
                r.wait = y;
                if (y is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
            r.handle.done = true;
            Routines.Remove(r);
        }

        internal static void Later(MonoBehaviour owner, string method, float time, float repeat)
        {
            Invokes.Add(new Pending { owner = owner, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            // The object is gone at once, removed from Objects and its parent, where Unity
            // destroys it only at the end of the current frame.
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                Objects.Remove(go);
                go.transform.SetParent(null);
                foreach (Component c in go.components) c.destroyed = true;
                foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
                Routines.RemoveAll(r => r.owner.gameObject == go);
                Invokes.RemoveAll(p => p.owner.gameObject == go);
            }
            Component comp = obj as Component;
            if (comp != null) comp.gameObject.components.Remove(comp);
        }

        // Instantiate: a copy of the object with its components and children.
        internal static Object Copy(Object original, Transform parent)
        {
            GameObject go = original as GameObject;
            if (go == null)
            {
                Component comp = original as Component;
                if (comp != null) return Copy(comp.gameObject, parent) is GameObject g ? g.GetComponent(comp.GetType()) : null;
                Object o = (Object)Activator.CreateInstance(original.GetType(), true);
                o.name = original.name;
                return o;
            }
            GameObject clone = new GameObject(go.name + "(Clone)") { tag = go.tag };
            clone.SetActive(go.activeSelf);
            Transform t = clone.transform;
            // Only position and scale carry over; the clone's rotation stays identity, whereas
            // Unity's Instantiate keeps the original's rotation.
            t.position = go.transform.position;
            t.localScale = go.transform.localScale;
            t.SetParent(parent);
            foreach (Component c in go.components.Skip(1))
            {
                // A shallow copy: reference fields still point at the original's objects, whereas
                // Unity redirects references inside the copied hierarchy to the matching clones.
                Component copy = (Component)typeof(object).GetMethod("MemberwiseClone", Any).Invoke(c, null);
                copy.gameObject = clone;
                MonoBehaviour b = copy as MonoBehaviour;
                if (b != null) { b.awoken = false; b.started = false; }
                clone.components.Add(copy);
                if (b != null && clone.activeInHierarchy) Wake(b);
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                GameObject cc = (GameObject)Copy(child.gameObject, t);
                cc.name = child.name;
            }
            return clone;
        }
    }
}
