// Stand-in for DOTween (DG.Tweening): tweens on Transform/RectTransform that advance on the engine's frame hook.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    /// <summary>
    /// Only these eases exist in this stub; DOTween's Ease has many more, such as InOutQuad or
    /// OutBounce.
    /// </summary>
    public enum Ease { Linear, InSine, OutSine, InOutSine, OutQuad, InOutCirc, OutBack }
    /// <summary>
    /// Restart is the only loop type here, where DOTween also has Yoyo and Incremental; SetLoops
    /// ignores its loopType argument, so every loop starts again from the start value.
    /// </summary>
    public enum LoopType { Restart }
    /// <summary>
    /// DOTween's RotateMode also has WorldAxisAdd and LocalAxisAdd, which are missing here.
    /// </summary>
    public enum RotateMode { Fast, FastBeyond360 }
    /// <summary>
    /// Only None exists here, so DOLookAt can't be limited to one axis as in DOTween, which also
    /// has X, Y, Z and W.
    /// </summary>
    public enum AxisConstraint { None }

    // One tween: setup runs when the tween starts (captures start values, sets distance), apply takes the eased 0..1 value.
    public class Tween
    {
        internal UnityEngine.Object target;
        internal Func<Tween, Action<float>> setup;
        internal Action<float> apply;
        internal float duration, elapsed, distance;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1, done;
        internal bool speedBased, active = true;

        internal Tween(UnityEngine.Object target, float duration, Func<Tween, Action<float>> setup)
        {
            this.target = target; this.duration = duration; this.setup = setup;
            TweenManager.Add(this);
        }
        void Start()
        {
            apply = setup(this);
            if (speedBased) duration = duration > 0 ? distance / duration : 0;
        }
        internal void Advance(float dt)
        {
            if (!active) return;
            if (target == null) { active = false; return; }
            if (apply == null) Start();
            elapsed += dt;
            if (duration <= 0) { Finish(); return; }
            while (elapsed >= duration)
            {
                if (loops >= 0 && done + 1 >= loops) { Finish(); return; }
                done++; elapsed -= duration;
            }
            apply(EaseCurves.Evaluate(ease, elapsed / duration));
        }
        internal void Finish()
        {
            if (!active) return;
            if (target == null) { active = false; return; }
            if (apply == null) Start();
            apply(EaseCurves.Evaluate(ease, 1));
            active = false;
        }
    }

    sealed class TweenWait : CustomYieldInstruction
    {
        readonly Tween t;
        public TweenWait(Tween t) { this.t = t; }
        public override bool keepWaiting => t != null && t.active;
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null) return;
            if (complete) t.Finish();
            t.active = false;
        }
        public static void Complete(this Tween t) { if (t != null) t.Finish(); }
        public static CustomYieldInstruction WaitForCompletion(this Tween t) => new TweenWait(t);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween { t.speedBased = isSpeedBased; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; return t; }
    }

    public static class ShortcutExtensions
    {
        // axis: -1 whole vector, else 0/1/2 for x/y/z only (other axes stay free for others to change)
        internal static Tween Vec(UnityEngine.Object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float dur, VectorOptions o)
        {
            return new Tween(target, dur, tw =>
            {
                Vector3 s = get();
                tw.distance = o.axis < 0 ? (end - s).magnitude : Math.Abs(Get(end, o.axis) - Get(s, o.axis));
                return e =>
                {
                    Vector3 v = o.axis < 0 ? Vector3.LerpUnclamped(s, end, e)
                        : With(get(), o.axis, Get(s, o.axis) + (Get(end, o.axis) - Get(s, o.axis)) * e);
                    if (o.snapping) v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
                    set(v);
                };
            });
        }
        static float Get(Vector3 v, int a) => a == 0 ? v.x : a == 1 ? v.y : v.z;
        static Vector3 With(Vector3 v, int a, float f) { if (a == 0) v.x = f; else if (a == 1) v.y = f; else v.z = f; return v; }
        static Tween Move(Transform t, bool local, int axis, Vector3 end, float dur, bool snapping) =>
            local ? Vec(t, () => t.localPosition, v => t.localPosition = v, end, dur, new VectorOptions(axis, snapping))
                  : Vec(t, () => t.position, v => t.position = v, end, dur, new VectorOptions(axis, snapping));

        public static Tween DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) => Move(t, false, -1, endValue, duration, snapping);
        public static Tween DOMoveY(this Transform t, float endValue, float duration, bool snapping = false) => Move(t, false, 1, new Vector3(0, endValue, 0), duration, snapping);
        public static Tween DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) => Move(t, true, -1, endValue, duration, snapping);
        public static Tween DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false) => Move(t, true, 0, new Vector3(endValue, 0, 0), duration, snapping);
        public static Tween DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false) => Move(t, true, 1, new Vector3(0, endValue, 0), duration, snapping);
        public static Tween DOLocalMoveZ(this Transform t, float endValue, float duration, bool snapping = false) => Move(t, true, 2, new Vector3(0, 0, endValue), duration, snapping);

        // Moves by a relative amount, adding only its own change each frame so several can run at once.
        public static Tween DOBlendableMoveBy(this Transform t, Vector3 byValue, float duration, bool snapping = false)
        {
            return new Tween(t, duration, tw =>
            {
                float prev = 0; tw.distance = byValue.magnitude;
                return e => { t.position = t.position + byValue * (e - prev); prev = e; };
            });
        }

        static Tween Rotate(Transform t, bool local, Vector3 endValue, float duration, RotateMode mode)
        {
            Func<Quaternion> get = local ? () => t.localRotation : () => t.rotation;
            Action<Quaternion> set = local ? q => t.localRotation = q : q => t.rotation = q;
            return new Tween(t, duration, tw =>
            {
                Quaternion s = get();
                if (mode == RotateMode.FastBeyond360)
                {
                    // turns through the Euler values themselves, so beyond 360 degrees
                    Vector3 se = s.eulerAngles; tw.distance = (endValue - se).magnitude;
                    return e => set(Quaternion.Euler(Vector3.LerpUnclamped(se, endValue, e)));
                }
                return Slerp(tw, s, Quaternion.Euler(endValue), set);
            });
        }
        static Action<float> Slerp(Tween tw, Quaternion s, Quaternion end, Action<Quaternion> set)
        {
            tw.distance = (float)Math.Acos(Math.Min(Math.Abs(Quaternion.Dot(s, end)), 1)) * 2 * Mathf.Rad2Deg;
            return e => set(Quaternion.SlerpUnclamped(s, end, e));
        }
        public static Tween DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) => Rotate(t, false, endValue, duration, mode);
        public static Tween DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) => Rotate(t, true, endValue, duration, mode);
        public static Tween DOLookAt(this Transform t, Vector3 towards, float duration, AxisConstraint axisConstraint = AxisConstraint.None, Vector3? up = null) =>
            new Tween(t, duration, tw => Slerp(tw, t.rotation, Quaternion.LookRotation(towards - t.position, up ?? Vector3.up), q => t.rotation = q));

        public static int DOKill(this Component target, bool complete = false) => TweenManager.Kill(target, complete);
    }

    public static class ShortcutExtensions46
    {
        public static Tween DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false) =>
            ShortcutExtensions.Vec(t, () => t.anchoredPosition, v => t.anchoredPosition = v, endValue, duration, new VectorOptions(-1, snapping));
        public static Tween DOSizeDelta(this RectTransform t, Vector2 endValue, float duration, bool snapping = false) =>
            ShortcutExtensions.Vec(t, () => t.sizeDelta, v => t.sizeDelta = v, endValue, duration, new VectorOptions(-1, snapping));
    }
}

namespace DG.Tweening.Core
{
    // Keeps the running tweens (in creation order) and advances them once a frame.
    public static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static TweenManager() { Engine.onUpdate += Tick; }
        internal static void Add(Tween t) => tweens.Add(t);
        static void Tick()
        {
            int n = tweens.Count;   // tweens created during this tick start next frame
            for (int i = 0; i < n; i++) tweens[i].Advance(Time.deltaTime);
            tweens.RemoveAll(t => !t.active);
        }
        internal static int Kill(UnityEngine.Object target, bool complete)
        {
            int k = 0;
            foreach (Tween t in tweens.ToArray())
                if (t.active && ReferenceEquals(t.target, target)) { t.Kill(complete); k++; }
            return k;
        }
    }
}

namespace DG.Tweening.Plugins
{
    // Easing curves: eased value for linear time t in 0..1 (OutBack overshoots past 1).
    public static class EaseCurves
    {
        internal static float Evaluate(Ease e, float t)
        {
            const float s = 1.70158f, hp = (float)Math.PI / 2;
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1 - (float)Math.Cos(t * hp);
                case Ease.OutSine: return (float)Math.Sin(t * hp);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
                case Ease.InOutCirc:
                    return t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2
                                    : ((float)Math.Sqrt(Math.Max(0, 1 - (2 * t - 2) * (2 * t - 2))) + 1) / 2;
                case Ease.OutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
                default: return -t * (t - 2); // OutQuad
            }
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    // Options of a vector tween: which axis alone it drives (-1 = all) and whether values snap to integers.
    public struct VectorOptions
    {
        internal int axis; internal bool snapping;
        internal VectorOptions(int axis, bool snapping) { this.axis = axis; this.snapping = snapping; }
    }
}
