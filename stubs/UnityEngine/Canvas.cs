// Stand-in for Unity engine: Canvas; headless it draws nothing and only keeps its settings.
namespace UnityEngine
{
    public sealed class Canvas : UnityEngine.Behaviour
    {
        /// <summary>Distance from the camera to the plane the canvas is drawn on (Unity's default 100).</summary>
        public float planeDistance { get; set; } = 100f;
    }
}
