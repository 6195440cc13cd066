// Stand-in for the Unity engine: LocationService. The host or a test gives the fixes (lastData) and
// may switch the service off (isEnabledByUser) or set its status. Start runs when a fix is known,
// else it initializes until the first fix comes; it fails when the user has location off.
namespace UnityEngine
{
    public class LocationService
    {
        LocationInfo _lastData;
        bool _hasFix;

        public bool isEnabledByUser { get; set; } = true;
        public LocationServiceStatus status { get; set; }

        public LocationInfo lastData
        {
            get { return _lastData; }
            set
            {
                _lastData = value;
                _hasFix = true;
                if (status == LocationServiceStatus.Initializing)
                    status = LocationServiceStatus.Running;
            }
        }

        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters)
        {
            status = !isEnabledByUser ? LocationServiceStatus.Failed
                : _hasFix ? LocationServiceStatus.Running : LocationServiceStatus.Initializing;
        }

        public void Stop() { status = LocationServiceStatus.Stopped; }
    }
}
