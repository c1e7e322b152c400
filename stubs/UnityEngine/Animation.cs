// Stand-in for UnityEngine's legacy Animation, AnimationState, AnimationClip and WrapMode: no poses;
// states keep time against Time.time, and each Play/CrossFade is written to the engine's log.
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationClip : Object
    {
        public float length = 1f;
    }

    [System.Serializable]
    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public WrapMode wrapMode;
        internal bool playing;
        float t, synced, sp = 1f;
        public float length => clip == null ? 0 : clip.length;
        public float speed { get => sp; set { Sync(); sp = value; } }
        public float time { get { Sync(); return t; } set { Sync(); t = value; } }
        public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }

        // Advances time by the game time passed since the last look; Once/Default clips stop and rewind at their end.
        internal void Sync()
        {
            float now = Time.time;
            if (playing)
            {
                t += (now - synced) * sp;
                if ((wrapMode == WrapMode.Default || wrapMode == WrapMode.Once) && (sp >= 0 ? t >= length : t <= 0)) { playing = false; t = 0; }
            }
            synced = now;
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        // States are copied with the component on Instantiate (the engine's copy takes [Serializable] values).
        readonly List<AnimationState> states = new List<AnimationState>();

        // Unknown names get a blank one-second clip, as missing art is a blank placeholder.
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s = states.Find(x => x.name == name);
                if (s == null) { AddClip(clip != null && clip.name == name ? clip : new AnimationClip { name = name }, name); s = states[states.Count - 1]; }
                return s;
            }
        }
        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(x => x.name == newName);
            states.Add(new AnimationState { name = newName, clip = clip });
        }
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            foreach (AnimationState o in states) if (o != s) Halt(o);
            s.Sync();
            s.playing = true;
            Engine.Record("anim " + animation + " on " + gameObject.name);
            return true;
        }
        public void CrossFade(string animation) => Play(animation);
        public void Stop() { foreach (AnimationState s in states) Halt(s); }
        public bool IsPlaying(string name) { AnimationState s = states.Find(x => x.name == name); if (s == null) return false; s.Sync(); return s.playing; }
        public bool isPlaying { get { foreach (AnimationState s in states) { s.Sync(); if (s.playing) return true; } return false; } }
        public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();
        static void Halt(AnimationState s) { s.Sync(); s.playing = false; s.time = 0; }
    }
}
