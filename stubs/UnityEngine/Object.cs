// Stand-in for UnityEngine.Object: names, fake-null once destroyed, Instantiate (deep clone), Destroy, Find*.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
namespace UnityEngine
{
    public class HideInInspector : Attribute { }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        internal bool destroyed;
        string _name = "";
        /// <summary>
        /// Reading or setting name works here even after the object is destroyed, while Unity
        /// throws a MissingReferenceException for a destroyed object.
        /// </summary>
        public virtual string name { get => _name; set => _name = value; }

        static bool Dead(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object x, Object y) { bool dx = Dead(x), dy = Dead(y); return dx || dy ? dx && dy : ReferenceEquals(x, y); }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => o is Object x ? this == x : o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static Object Instantiate(Object original) => Clone(original, null, false, default, default);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false, default, default);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, true, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Clone(original, parent, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (!Dead(obj)) Engine.destroyQueue.Add((obj, Time.time + t)); }
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            // For an object below the root this keeps the whole root hierarchy, whereas Unity only
            // logs a warning that DontDestroyOnLoad works for root GameObjects.
            if (!Dead(g)) g.transform.root.gameObject.keep = true;
        }

        public static Object FindObjectOfType(Type type) { Object[] a = FindObjectsOfType(type); return a.Length > 0 ? a[0] : null; }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        /// <summary>
        /// Only components are searched, so typeof(GameObject) or any other non-component type
        /// gives an empty array here, whereas Unity returns the active GameObjects.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var r = new List<Object>();
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.activeInHierarchy) foreach (Component c in g.comps) if (type.IsInstanceOfType(c)) r.Add(c);
            // As in the engine, the array holds the type asked for, so "as T[]" gives it back.
            Object[] a = (Object[])Array.CreateInstance(type, r.Count);
            r.CopyTo(a);
            return a;
        }

        // Instantiate: GameObjects and components clone the whole hierarchy; other assets are copied shallowly.
        static Object Clone(Object original, Transform parent, bool place, Vector3 pos, Quaternion rot)
        {
            if (Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src is null)
            {
                Object o = (Object)original.MemberwiseClone();
                o.name = original.name + "(Clone)";
                return o;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject g = CloneTree(src, map);
            foreach (var kv in map) if (kv.Key is Component sc) CopyFields(sc, (Component)kv.Value, map);
            g.name = src.name + "(Clone)";
            g.transform.Attach(parent);
            if (place) { g.transform.position = pos; g.transform.rotation = rot; }
            Engine.Sync(g);
            return original is GameObject ? g : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name, src.transform.GetType());
            map[src] = g;
            map[src.transform] = g.transform;
            g.tag = src.tag; g.layer = src.layer; g.activeSelf0 = src.activeSelf;
            Transform st = src.transform, t = g.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            foreach (Component c in src.comps)
                if (!(c is Transform))
                {
                    Component n = g.AddRaw(c.GetType());
                    if (c is Behaviour b) ((Behaviour)n).enabled0 = b.enabled;
                    map[c] = n;
                }
            foreach (Transform ch in st.children) CloneTree(ch.gameObject, map).transform.Attach(t);
            return g;
        }

        // Copies instance fields declared below the engine's base classes, remapping references into the clone.
        // Values the engine would not serialize (delegates, dictionaries, ...) keep the clone's own initial value.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
                CopyFields(t, from, to, map);
        }

        static void CopyFields(Type t, object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsDefined(typeof(NonSerializedAttribute), false) && Copy(f.GetValue(from), map, out object v)) f.SetValue(to, v);
        }

        static bool Copy(object v, Dictionary<Object, Object> map, out object r)
        {
            r = v;
            if (v is null || v is string || v.GetType().IsValueType) return true;
            if (v is Object o) { if (map.TryGetValue(o, out Object m)) r = m; return true; }
            Type t = v.GetType();
            if (v is Array a)
            {
                Array n = (Array)a.Clone();
                if (a.Rank == 1) for (int i = 0; i < a.Length; i++) if (Copy(a.GetValue(i), map, out object x)) n.SetValue(x, i);
                r = n; return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(t);
                foreach (object x in (IList)v) n.Add(Copy(x, map, out object y) ? y : null);
                r = n; return true;
            }
            // [Serializable] classes of the game are copied by value, as the engine's serializer does.
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !(v is Delegate))
            {
                r = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                for (Type b = t; b != null && b != typeof(object); b = b.BaseType) CopyFields(b, v, r, map);
                return true;
            }
            return false;
        }
    }
}
