// Stand-in for the engine's player loop (host API `Engine`, not a Unity name), Time, and the lifecycle calls:
// Awake/OnEnable/Start/FixedUpdate/Update/LateUpdate/OnGUI/OnDisable/OnDestroy found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Each frame here advances Time.time by exactly 0.02 s, so deltaTime always equals
        /// fixedDeltaTime and FixedUpdate runs once per frame, while in Unity deltaTime is the
        /// measured frame time, fixedDeltaTime can be set, and FixedUpdate may run zero or several
        /// times in a frame.
        /// </summary>
        public const float step = 0.02f;
        public static float time { get; internal set; }
        public static float deltaTime => step;
        public static float fixedDeltaTime => step;
        public static int frameCount { get; internal set; }
        public static float timeSinceLevelLoad => time - Engine.levelStart;
    }

    public static class Engine
    {
        public static List<string> Log = new List<string>();
        public static void Record(string line) => Log.Add(line);
        public static event Action onUpdate;
        public static event Action onReset; // for other stand-ins' static state
        public static Dictionary<string, object> Prefs => PlayerPrefs.data;
        // Every scene object, active or not, for the host's console.
        public static IEnumerable<GameObject> Objects => objects.ToArray();

        internal class Invoker { public MonoBehaviour b; public string name; public float at, rate; }
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invoker> invokes = new List<Invoker>();
        internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
        internal static float levelStart;
        static Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static int buildDepth;
        static bool inFrame;
        static object pendingScene;

        // ---- host API ----
        public static void RegisterScene(int index, string name, Action build) => scenes[index] = (name, build);
        public static void RegisterPrefab(string path, Object asset) => prefabs[path] = asset;
        // Takes a host-built object out of the scene: an asset for Instantiate/Resources.Load.
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (GameObject g in go.Tree(true)) { g.asset = true; objects.Remove(g); }
            return go;
        }
        // Runs host code that builds objects; their Awake/OnEnable run together at the end, as on a scene load.
        public static void Build(Action build)
        {
            buildDepth++;
            try { build(); } catch (Exception e) { LogEx(e, "scene builder"); } finally { buildDepth--; }
            if (buildDepth == 0) foreach (GameObject g in objects.ToArray()) if (g.transform.parent0 is null) Sync(g);
        }
        public static void LoadScene(int index)
        {
            if (!scenes.TryGetValue(index, out var s)) { Record("Scene '" + index + "' couldn't be loaded because it has not been added to the build settings"); return; }
            foreach (GameObject g in objects.ToArray()) if (g.transform.parent0 is null && !g.keep) DestroyNow(g);
            Application.loadedLevel = index; Application.loadedLevelName = s.name; levelStart = Time.time;
            Build(s.build);
        }
        public static void LoadScene(string name)
        {
            foreach (var kv in scenes) if (kv.Value.name == name) { LoadScene(kv.Key); return; }
            Record("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
        }
        internal static void RequestLoad(object scene)
        {
            if (inFrame) pendingScene = scene;
            else if (scene is int i) LoadScene(i); else LoadScene((string)scene);
        }

        public static void RunSeconds(float s) => Step((int)Math.Ceiling(s / Time.step - 1e-3));
        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Frame(); }

        public static void Reset()
        {
            // As on quitting: live scripts get OnDisable/OnDestroy (they drop their static event handlers).
            foreach (GameObject g in objects.ToArray()) if (g.transform.parent0 is null) DestroyNow(g);
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.comps) c.destroyed = true; }
            objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear(); prefabs.Clear(); scenes.Clear();
            Resources.blanks.Clear(); PlayerPrefs.data.Clear(); Log.Clear(); Input.Clear();
            pendingScene = null; buildDepth = 0; inFrame = false; levelStart = 0;
            Time.time = 0; Time.frameCount = 0;
            Application.loadedLevel = 0; Application.loadedLevelName = "";
            onReset?.Invoke();
        }

        static void Frame()
        {
            inFrame = true;
            Time.frameCount++; Time.time += Time.deltaTime;
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour b in Behaviours()) if (b.live && !b.started) { b.started = true; again = true; Call(b, "Start"); }
            }
            Each("FixedUpdate");
            try { Physics.Step(Time.fixedDeltaTime); } catch (Exception e) { LogEx(e, "Physics"); }
            Resume(1);
            Each("Update");
            Resume(0);
            foreach (Invoker v in invokes.ToArray())
            {
                if (!invokes.Contains(v) || v.at > Time.time + 1e-4f) continue;
                if (v.rate > 0) v.at += v.rate; else invokes.Remove(v);
                MethodInfo mi = FindMethod(v.b.GetType(), v.name, null, false);
                if (mi == null) Record("Trying to Invoke method: " + v.b.GetType().Name + "." + v.name + " couldn't be called.");
                else Invoke(v.b, mi, null, true);
            }
            try { onUpdate?.Invoke(); } catch (Exception e) { LogEx(e, "onUpdate"); }
            Each("LateUpdate");
            // This stub calls OnGUI once per frame, while Unity calls it several times a frame,
            // once for each GUI event such as layout, repaint and each mouse or key event.
            Each("OnGUI");
            var q = destroyQueue; destroyQueue = new List<(Object, float)>();
            foreach (var d in q) if (d.at <= Time.time + 1e-4f) DestroyNow(d.obj); else destroyQueue.Add(d);
            Input.EndFrame();
            inFrame = false;
            if (pendingScene != null) { object p = pendingScene; pendingScene = null; RequestLoad(p); }
        }

        static List<MonoBehaviour> Behaviours()
        {
            var r = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray()) foreach (Component c in g.comps) if (c is MonoBehaviour b) r.Add(b);
            return r;
        }
        static void Each(string method)
        {
            foreach (MonoBehaviour b in Behaviours()) if (b.live && b.started) Call(b, method);
        }

        // ---- lifecycle ----
        internal static void Sync(GameObject g)
        {
            if (buildDepth > 0 || g.asset || g.destroyed) return;
            foreach (Component c in g.comps.ToArray()) if (c is MonoBehaviour b) SyncOne(b);
            foreach (Transform t in g.transform.children.ToArray()) Sync(t.gameObject);
        }
        internal static void SyncOne(MonoBehaviour b)
        {
            GameObject g = b.gameObject;
            if (buildDepth > 0 || b.destroyed || g is null || g.asset) return;
            if (!g.activeInHierarchy)
            {
                StopCo(c => ReferenceEquals(c.owner, b));
                if (b.live) { b.live = false; Call(b, "OnDisable"); }
                return;
            }
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); if (b.destroyed || !g.activeInHierarchy) return; }
            if (b.enabled && !b.live) { b.live = true; Call(b, "OnEnable"); }
            else if (!b.enabled && b.live) { b.live = false; Call(b, "OnDisable"); }
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject g)
            {
                if (g.dying) return;
                if (g.asset) { Record("Destroying assets is not permitted to avoid data loss."); return; }
                List<GameObject> all = g.Tree(true);
                foreach (GameObject x in all) x.dying = true;
                foreach (GameObject x in all) foreach (Component c in x.comps.ToArray()) if (c is MonoBehaviour b) End(b);
                g.transform.Attach(null);
                foreach (GameObject x in all)
                {
                    x.destroyed = true; foreach (Component c in x.comps) c.destroyed = true;
                    objects.RemoveAll(y => ReferenceEquals(x, y));
                }
            }
            else if (o is Component c)
            {
                // This stub skips a Transform without a message, while Unity also refuses to
                // destroy one but logs an error naming the game object.
                if (c is Transform) return;
                if (c is MonoBehaviour b) End(b);
                c.gameObject?.comps.RemoveAll(y => ReferenceEquals(c, y));
                c.destroyed = true;
            }
            else o.destroyed = true;
        }
        static void End(MonoBehaviour b)
        {
            StopCo(c => ReferenceEquals(c.owner, b));
            invokes.RemoveAll(v => ReferenceEquals(v.b, b));
            if (b.live) { b.live = false; Call(b, "OnDisable"); }
            if (b.awoken) Call(b, "OnDestroy");
        }

        // ---- reflection calls ----
        static Dictionary<(Type, string, Type, bool), MethodInfo> methods = new Dictionary<(Type, string, Type, bool), MethodInfo>();
        // A method by name on the script's type or its bases (any visibility). With a value: a one-parameter method
        // whose parameter accepts the value's exact type, else a parameterless one. Without a value: parameterless.
        internal static MethodInfo FindMethod(Type type, string name, object value, bool coroutine)
        {
            var key = (type, name, value?.GetType(), coroutine);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            MethodInfo one = null, none = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || (coroutine && m.ReturnType != typeof(IEnumerator))) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && none == null) none = m;
                    else if (ps.Length == 1 && one == null && value != null && ps[0].ParameterType.IsInstanceOfType(value)) one = m;
                }
            return methods[key] = one ?? none;
        }
        internal static void Call(MonoBehaviour b, string method)
        {
            MethodInfo mi = FindMethod(b.GetType(), method, null, false);
            if (mi != null) Invoke(b, mi, null, true);
        }
        // Exceptions are logged and the loop goes on; an IEnumerator result starts a coroutine when asked.
        internal static object Invoke(MonoBehaviour b, MethodInfo mi, object[] args, bool startCoroutine)
        {
            try
            {
                object r = mi.Invoke(b, args);
                if (startCoroutine && r is IEnumerator e) StartCo(b, e, mi.Name);
                return r;
            }
            catch (TargetInvocationException e) { LogEx(e.InnerException, b.GetType().Name + "." + mi.Name); }
            return null;
        }
        internal static void LogEx(Exception e, string where) => Record("Exception: " + e.GetType().Name + " in " + where + ": " + e.Message);

        internal static void Message(string kind, List<GameObject> targets, string name, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (GameObject g in targets)
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.comps.ToArray())
                {
                    if (!(c is MonoBehaviour b)) continue;
                    MethodInfo mi = FindMethod(b.GetType(), name, value, false);
                    if (mi == null) continue;
                    any = true;
                    Invoke(b, mi, mi.GetParameters().Length == 1 ? new[] { value } : null, true);
                }
            }
            if (!any && options == SendMessageOptions.RequireReceiver) Record(kind + " " + name + " has no receiver!");
        }

        // ---- coroutines ----
        internal static Coroutine StartCo(MonoBehaviour b, IEnumerator e, string method)
        {
            if (e == null) { Record("Exception: NullReferenceException in " + b.GetType().Name + ".StartCoroutine: routine is null"); return null; }
            if (!b.gameObject.Live) { Record("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!"); return null; }
            var c = new Coroutine { owner = b, routine = e, method = method };
            coroutines.Add(c);
            Run(c);
            return c;
        }
        static void Run(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { LogEx(e, c.owner.GetType().Name + "." + (c.method ?? c.routine.GetType().Name)); more = false; }
            if (c.done) return;
            if (!more) { Finish(c); return; }
            object y = c.routine.Current;
            c.frame = Time.frameCount; c.phase = 0; c.until = 0; c.inner = null;
            switch (y)
            {
                case WaitForSeconds w: c.until = Time.time + w.seconds; break;
                case WaitForFixedUpdate _: c.phase = 1; break;
                case Coroutine k: c.inner = k; if (!k.done) k.waiter = c; break;
                case IEnumerator e: // nested routine, CustomYieldInstruction, or any enumerator-like wait
                    c.inner = new Coroutine { owner = c.owner, routine = e, waiter = c };
                    coroutines.Add(c.inner);
                    Run(c.inner);
                    break;
            }
        }
        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            Coroutine w = c.waiter;
            if (w != null && !w.done && w.inner == c) Run(w); // the waiting routine goes on at once
        }
        static void Resume(int phase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.phase != phase) continue;
                if (c.inner != null ? !c.inner.done : c.frame >= Time.frameCount || Time.time + 1e-4f < c.until) continue;
                Run(c);
            }
        }
        internal static void StopCo(Predicate<Coroutine> p)
        {
            foreach (Coroutine c in coroutines.ToArray()) if (p(c)) { c.done = true; coroutines.Remove(c); }
        }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal bool done;
        internal int phase, frame; // phase: 0 after Update, 1 after FixedUpdate
        internal float until;
        internal Coroutine inner, waiter;
    }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    /// <summary>
    /// No case in Run matches this type, so yielding one here resumes on the next frame, as a yield
    /// of null does, while in Unity the routine waits until the operation has finished.
    /// </summary>
    public class AsyncOperation : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
}
