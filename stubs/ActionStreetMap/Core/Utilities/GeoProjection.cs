// Stand-in for ActionStreetMap: GeoProjection, equirectangular projection around a relative null point.
using System;

namespace ActionStreetMap.Core.Utilities
{
    public static class GeoProjection
    {
        /// <summary> Length of the equator in metres. </summary>
        private const double LatitudeEquator = 40075160;

        public static MapPoint ToMapCoordinate(GeoCoordinate relativeNullPoint, GeoCoordinate coordinate)
        {
            double deltaLatitude = coordinate.Latitude - relativeNullPoint.Latitude;
            double deltaLongitude = coordinate.Longitude - relativeNullPoint.Longitude;
            double x = deltaLongitude * LatitudeCircumference(relativeNullPoint) / 360;
            double y = deltaLatitude * LatitudeEquator / 360;
            return new MapPoint((float)x, (float)y);
        }

        public static GeoCoordinate ToGeoCoordinate(GeoCoordinate relativeNullPoint, float x, float y)
        {
            double deltaLongitude = x * 360 / LatitudeCircumference(relativeNullPoint);
            double deltaLatitude = y * 360 / LatitudeEquator;
            return new GeoCoordinate(relativeNullPoint.Latitude + deltaLatitude, relativeNullPoint.Longitude + deltaLongitude);
        }

        /// <summary> Length of the parallel through the point, in metres. </summary>
        private static double LatitudeCircumference(GeoCoordinate point)
        {
            return LatitudeEquator * Math.Cos(point.Latitude * Math.PI / 180);
        }
    }
}
