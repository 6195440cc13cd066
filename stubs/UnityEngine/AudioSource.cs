// Stand-in for the Unity engine: AudioSource. There is no audio device: it keeps what it plays, its
// clip until stopped (blank art has no length) and the one-shots played, for a test or the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioSource : UnityEngine.Behaviour
    {
        /// <summary>Not Unity's: the clips that PlayOneShot played, in order.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
    }
}
