// Stand-in for Unity engine: ParticleSystem; art is blank, so it emits nothing and only keeps its settings.
namespace UnityEngine
{
    public class ParticleSystem : UnityEngine.Component
    {
        /// <summary>Length of one cycle in seconds (Unity's default 5).</summary>
        public float duration { get; set; } = 5f;
        /// <summary>Start rotation of the particles, in radians.</summary>
        public float startRotation { get; set; }

        /// <summary>Emits nothing: there are no particles to show.</summary>
        public void Play() { }
    }
}
