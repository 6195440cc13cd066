// Stand-in for the Unity engine: AudioClip. Art is blank: a clip is only its name (Resources.Load
// names it after the file).
namespace UnityEngine
{
    public sealed class AudioClip : UnityEngine.Object
    {
    }
}
