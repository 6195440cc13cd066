// Stand-in for the Unity engine: LocationService. The host or a test gives the fixes (lastData) and
// may switch the service off (isEnabledByUser) or set its status. Start initializes until the next
// fix comes, as a device's service takes its time to start; it fails when the user has location off.
namespace UnityEngine
{
    public class LocationService
    {
        LocationInfo _lastData;

        public bool isEnabledByUser { get; set; } = true;
        public LocationServiceStatus status { get; set; }

        public LocationInfo lastData
        {
            get { return _lastData; }
            set
            {
                _lastData = value;
                if (status == LocationServiceStatus.Initializing)
                    status = LocationServiceStatus.Running;
            }
        }

        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters)
        {
            status = !isEnabledByUser ? LocationServiceStatus.Failed : LocationServiceStatus.Initializing;
        }

        public void Stop() { status = LocationServiceStatus.Stopped; }
    }
}
