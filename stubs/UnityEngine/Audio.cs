// Stand-in for UnityEngine's AudioClip and AudioSource: nothing is heard; each play is written to the engine's log.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Stays true until Stop; in Unity it turns false when a non-looping clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void Play() { if (Live()) { isPlaying = true; Log("sound"); } }
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (Live()) Engine.Record("sound " + (clip == null ? "(none)" : clip.name) + " on " + gameObject.name);
        }
        public void Stop() { if (isPlaying) Log("stop sound"); isPlaying = false; }
        bool Live() => enabled && gameObject.activeInHierarchy;
        void Log(string what) => Engine.Record(what + " " + (clip == null ? "(none)" : clip.name) + " on " + gameObject.name);
    }
}
