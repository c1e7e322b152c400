// Stand-in for UnityEngine's ParticleSystem and the legacy ParticleEmitter: no particles, only their on/off state.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Engine.Record("particles on " + gameObject.name); }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }
}
