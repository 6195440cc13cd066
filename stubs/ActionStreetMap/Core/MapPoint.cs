// Stand-in for ActionStreetMap: MapPoint, a map position in metres from the relative null point (X east, Y north).
namespace ActionStreetMap.Core
{
    public struct MapPoint
    {
        public float X;
        public float Y;

        public MapPoint(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
