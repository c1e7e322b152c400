// Stand-in for iTween: MoveTo/RotateTo tweens driven by Hash arguments, advanced on the engine's frame hook.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class iTween
{
    /// <summary>
    /// Only these five ease types exist, and Enum.Parse throws on any other name passed as a
    /// string, where iTween accepts many more.
    /// </summary>
    public enum EaseType { linear, easeInQuad, easeOutCirc, easeInOutCirc, easeOutBack }

    sealed class Run
    {
        public GameObject go; public bool rotate, local, alive = true;
        public float time, elapsed; public EaseType ease; public Hashtable args;
        public Vector3 from, to; public bool started;
    }
    static readonly List<Run> runs = new List<Run>();
    static iTween() { Engine.onUpdate += Tick; }

    // Keys are kept in lower case, so "onComplete" and "oncomplete" are the same key.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return h;
    }
    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject go, Hashtable args, bool rotate)
    {
        // a new tween of the same kind replaces the running one on that object
        foreach (Run o in runs) if (o.go == go && o.rotate == rotate) o.alive = false;
        // Unlike iTween, whose default ease is easeOutExpo, this stub defaults to easeOutCirc.
        Run r = new Run { go = go, rotate = rotate, args = args, local = args["islocal"] is bool b && b,
            time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f, ease = EaseType.easeOutCirc };
        object e = args["easetype"];
        if (e is EaseType et) r.ease = et; else if (e is string s) r.ease = (EaseType)Enum.Parse(typeof(EaseType), s, true);
        runs.Add(r);
    }

    public static int Count(GameObject target)
    {
        int n = 0;
        foreach (Run r in runs) if (r.alive && r.go == target) n++;
        return n;
    }
    public static void Stop(GameObject target) { foreach (Run r in runs) if (r.go == target) r.alive = false; }

    static Vector3 Current(Run r)
    {
        Transform t = r.go.transform;
        return r.rotate ? (r.local ? t.localEulerAngles : t.eulerAngles) : (r.local ? t.localPosition : t.position);
    }
    static void Set(Run r, Vector3 v)
    {
        Transform t = r.go.transform;
        if (r.rotate) { if (r.local) t.localEulerAngles = v; else t.eulerAngles = v; }
        else if (r.local) t.localPosition = v; else t.position = v;
    }
    static float Axis(Run r, string k, float cur)
    {
        if (!r.args.ContainsKey(k)) return cur;
        float v = Convert.ToSingle(r.args[k]);
        if (r.rotate) { float d = (v - cur) % 360; if (d > 180) d -= 360; else if (d < -180) d += 360; v = cur + d; } // shortest turn
        return v;
    }

    static void Tick()
    {
        int n = runs.Count;
        for (int i = 0; i < n; i++)
        {
            Run r = runs[i];
            if (!r.alive) continue;
            if (r.go == null) { r.alive = false; continue; }
            if (!r.started)
            {
                r.started = true; r.from = Current(r);
                // Only the "x", "y" and "z" keys are read. iTween's "position" and "rotation"
                // targets and its "delay", "speed" and "looptype" arguments have no effect here.
                r.to = new Vector3(Axis(r, "x", r.from.x), Axis(r, "y", r.from.y), Axis(r, "z", r.from.z));
            }
            r.elapsed += Time.deltaTime;
            float t = r.time <= 0 ? 1 : Math.Min(1, r.elapsed / r.time);
            Set(r, Vector3.LerpUnclamped(r.from, r.to, Evaluate(r.ease, t)));
            if (t >= 1)
            {
                r.alive = false;
                if (r.args["oncomplete"] is string m)
                {
                    GameObject to = r.args["oncompletetarget"] as GameObject ?? r.go;
                    // The message carries no argument: iTween would pass "oncompleteparams", which
                    // this stub ignores.
                    to.SendMessage(m, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        runs.RemoveAll(x => !x.alive);
    }

    static float Evaluate(EaseType e, float t)
    {
        switch (e)
        {
            case EaseType.linear: return t;
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutCirc: t -= 1; return (float)Math.Sqrt(Math.Max(0, 1 - t * t));
            case EaseType.easeOutBack: t -= 1; return t * t * (2.70158f * t + 1.70158f) + 1;
            default: // easeInOutCirc
                return t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2 : ((float)Math.Sqrt(Math.Max(0, 1 - (2 * t - 2) * (2 * t - 2))) + 1) / 2;
        }
    }
}
