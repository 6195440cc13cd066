// Stand-in for the Unity engine: Space, the coordinate space of Transform.Rotate/Translate.
namespace UnityEngine
{
    public enum Space
    {
        World,
    }
}
