// Stand-in for UnityEngine's GameObject, Component, Behaviour and MonoBehaviour: components in a list,
// active state, Find among active scene objects, messages by reflection, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> comps = new List<Component>();
        internal bool activeSelf0 = true, keep, asset, dying;
        /// <summary>
        /// This stub accepts any string as a tag, while Unity throws when the tag is not defined in
        /// the tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// This stub stores any int, while Unity accepts only layers 0 to 31 and logs an error for
        /// other values.
        /// </summary>
        public int layer { get; set; }
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddRaw(Array.Exists(components, t => t == typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            Engine.objects.Add(this);
            foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelf0;
        public bool activeInHierarchy => activeSelf0 && (transform.parent0 is null || transform.parent0.gameObject.activeInHierarchy);
        internal bool Live => activeInHierarchy && !asset && !destroyed;
        public void SetActive(bool value) { if (activeSelf0 == value) return; activeSelf0 = value; Engine.Sync(this); }
        public void SetActiveRecursively(bool state) { foreach (GameObject g in Tree(true)) g.activeSelf0 = state; Engine.Sync(this); }

        /// <summary>
        /// This stub matches only an exact whole name and returns the first active match in the
        /// order objects were created, while Unity also treats a name containing '/' as a path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.objects) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        internal Component AddRaw(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.gameObject = this;
            comps.Add(c);
            return c;
        }
        public Component AddComponent(Type componentType)
        {
            Component c = AddRaw(componentType);
            if (c is MonoBehaviour m) Engine.SyncOne(m);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Self first, then the children depth first; only active objects unless includeInactive.
        internal List<GameObject> Tree(bool includeInactive)
        {
            var r = new List<GameObject>();
            if (includeInactive || activeInHierarchy) { r.Add(this); foreach (Transform c in transform.children) r.AddRange(c.gameObject.Tree(includeInactive)); }
            return r;
        }
        public Component GetComponent(Type type) { foreach (Component c in comps) if (type.IsInstanceOfType(c)) return c; return null; }
        public T GetComponent<T>() { foreach (Component c in comps) if (c is T t) return t; return default; }
        public T[] GetComponents<T>() { var r = new List<T>(); foreach (Component c in comps) if (c is T t) r.Add(t); return r.ToArray(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            foreach (GameObject g in Tree(includeInactive)) r.AddRange(g.GetComponents<T>());
            return r.ToArray();
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Engine.Message("SendMessage", new List<GameObject> { this }, methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Engine.Message("BroadcastMessage", Tree(false), methodName, parameter, options);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            var up = new List<GameObject>();
            for (Transform t = transform; !(t is null); t = t.parent0) up.Add(t.gameObject);
            Engine.Message("SendMessageUpwards", up, methodName, value, options);
        }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);

        // Legacy shortcut the old scripts use.
        public Renderer renderer => GetComponent<Renderer>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject is null ? base.name : gameObject.name; set { if (gameObject is null) base.name = value; else gameObject.name = value; } }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.BroadcastMessage(methodName, parameter, options);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => gameObject.BroadcastMessage(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessageUpwards(methodName, value, options);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => gameObject.SendMessageUpwards(methodName, null, options);
    }

    public class Behaviour : Component
    {
        internal bool enabled0 = true;
        public bool enabled { get => enabled0; set { if (enabled0 == value) return; enabled0 = value; if (this is MonoBehaviour m) Engine.SyncOne(m); } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live; // live: OnEnable called and not yet OnDisable

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCo(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var mi = Engine.FindMethod(GetType(), methodName, value, true);
            if (mi == null) { Engine.Record("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = Engine.Invoke(this, mi, mi.GetParameters().Length == 1 ? new[] { value } : null, false) as IEnumerator;
            return e == null ? null : Engine.StartCo(this, e, methodName);
        }
        public void StopCoroutine(string methodName) => Engine.StopCo(c => c.owner == this && c.method == methodName);
        public void StopCoroutine(IEnumerator routine) => Engine.StopCo(c => c.owner == this && c.routine == routine);
        public void StopCoroutine(Coroutine routine) => Engine.StopCo(c => c == routine);

        /// <summary>
        /// Unlike Unity's MonoBehaviour, this stub has InvokeRepeating but no Invoke, CancelInvoke
        /// or IsInvoking.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add(new Engine.Invoker { b = this, name = methodName, at = Time.time + time, rate = repeatRate });

    }
}
