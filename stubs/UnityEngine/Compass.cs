// Stand-in for the Unity engine: Compass; the host or a test sets the heading.
namespace UnityEngine
{
    public class Compass
    {
        public bool enabled { get; set; }
        public float trueHeading { get; set; }
    }
}
