// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, MonoBehaviour):
// only what the game's scripts call, with the lenient rules of DESIGN.md for the scenes that are not written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;

        public string name { get { return _name ?? GetType().Name; } set { _name = value; } }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        /// <summary>
        /// Only this bool conversion sees a destroyed object as missing; == is not overloaded, so a
        /// destroyed object is still not equal to null, as it would be in Unity.
        /// </summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static Object Instantiate(Object original) { return EngineHost.Copy(original, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = EngineHost.Copy(original, null);
            GameObject go = copy as GameObject;
            // The rotation argument is ignored.
            if (go != null) go.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj) { EngineHost.Destroy(obj); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            EngineHost.Objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy
        {
            get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool before = activeInHierarchy;
            _active = value;
            if (activeInHierarchy != before) EngineHost.ActiveChanged(this, !before);
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            Component found = components.FirstOrDefault(type.IsInstanceOfType);
            // A missing component is added and returned here; Unity's GetComponent returns null.
            return found ?? AddComponent(type);
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            EngineHost.Attached(c);
            return c;
        }
        public T GetComponentInChildren<T>() where T : Component
        {
            foreach (Component c in components) if (c is T) return (T)c;
            // Only direct children are searched, inactive ones included, whereas Unity searches
            // every descendant and skips inactive ones.
            foreach (Transform child in transform.children)
            {
                T t = child.gameObject.components.OfType<T>().FirstOrDefault();
                if (t != null) return t;
            }
            return GetComponent<T>();
        }

        public static GameObject Find(string name) { return EngineHost.Find(name); }
        public static GameObject FindGameObjectWithTag(string tag) { return EngineHost.FindWithTag(tag); }
        public static GameObject FindWithTag(string tag) { return EngineHost.FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.Objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public new string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get { return _parent; } set { SetParent(value); } }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            // worldPositionStays is ignored, and position stays as it was with no parent offset
            // applied.
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            // An index past the last child creates placeholder children up to it, where Unity
            // throws.
            while (children.Count <= index)
                new GameObject(name + "_" + children.Count).transform.SetParent(this);
            return children[index];
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = t.children.FirstOrDefault(c => c.name == part);
                // A missing part of the path is created as a new child, where Unity's
                // Transform.Find returns null.
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t);
                }
                t = next;
            }
            return t;
        }

        public void Translate(Vector3 v) { position = position + v; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartRoutine(this, routine); }

        public void Invoke(string methodName, float time) { EngineHost.Later(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.Later(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineHost.Invokes.RemoveAll(i => i.owner == this); }

        public static void print(object message) { Debug.Log(message); }
    }
}
