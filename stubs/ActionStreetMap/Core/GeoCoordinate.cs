// Stand-in for ActionStreetMap: GeoCoordinate, a latitude/longitude pair in degrees.
namespace ActionStreetMap.Core
{
    public struct GeoCoordinate
    {
        public double Latitude;
        public double Longitude;

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
