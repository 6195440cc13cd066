// Stand-in for the Unity engine: LocationServiceStatus.
namespace UnityEngine
{
    public enum LocationServiceStatus
    {
        Stopped,
        Initializing,
        Running,
        Failed,
    }
}
