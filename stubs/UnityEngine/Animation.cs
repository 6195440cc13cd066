// Stand-in for Unity engine: Animation (legacy). Art is blank: a clip has no curves and plays for one
// second of game time.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animation : UnityEngine.Behaviour
    {
        const float ClipLength = 1f;

        /// <summary>Host hook standing in for the clips' animation events (clip data is art, absent
        /// here): clip name -> method called on this object's scripts when that clip ends.</summary>
        public static readonly Dictionary<string, string> ClipEndEvents = new Dictionary<string, string>();

        static readonly List<Animation> _playing = new List<Animation>();

        string _clip;
        float _end;

        static Animation() { EngineHost.BeforeUpdate += EndClips; }

        public bool isPlaying { get { return Time.time < _end; } }

        /// <summary>Plays the last clip played (the default clip).</summary>
        public bool Play() { return Play(_clip); }

        /// <summary>As in Unity, a clip already playing goes on without rewinding.</summary>
        public bool Play(string animation)
        {
            if (isPlaying && animation == _clip)
                return true;
            _clip = animation;
            _end = Time.time + ClipLength;
            if (!_playing.Contains(this))
                _playing.Add(this);
            return true;
        }

        static void EndClips(float deltaTime)
        {
            foreach (var anim in _playing.ToArray())
            {
                if (anim != null && anim.isPlaying)
                    continue;
                _playing.Remove(anim);
                string method;
                if (anim != null && anim._clip != null && ClipEndEvents.TryGetValue(anim._clip, out method))
                    anim.gameObject.SendMessage(method);
            }
        }
    }
}
