// Stand-in for ActionStreetMap: TimeManagerEventData, the tile indexes sent with TileManager's events.
namespace ActionStreetMap.Core
{
    public class TimeManagerEventData : BaseASMEventData
    {
        public int indexTileX;
        public int indexTileY;
    }
}
