// Stand-in for the Unity engine: LocationInfo, one GPS fix (timestamp in seconds since 1970).
namespace UnityEngine
{
    public struct LocationInfo
    {
        public float latitude { get; set; }
        public float longitude { get; set; }
        public float horizontalAccuracy { get; set; }
        public double timestamp { get; set; }
    }
}
