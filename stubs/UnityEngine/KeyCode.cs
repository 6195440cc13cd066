// Stand-in for the Unity engine: KeyCode (Unity's values).
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        V = 118,
    }
}
