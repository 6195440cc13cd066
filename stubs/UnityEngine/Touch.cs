// Stand-in for the Unity engine: Touch, one finger on the screen as the host gives it.
namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position { get; set; }
    }
}
