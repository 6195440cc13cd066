// Stand-in for ActionStreetMap: GameRunner, which starts the map at a coordinate and follows the position across tiles.
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Utilities;
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Dependencies;

namespace ActionStreetMap.Explorer
{
    public class GameRunner
    {
        private readonly TileManager _tileManager;
        private bool _isStarted;

        public GameRunner(Container container, MessageBus messageBus)
        {
            _tileManager = new TileManager(container.Resolve<IConfigSection>().GetFloat("tile/size"), messageBus);
        }

        /// <summary> The coordinate at map point (0, 0). </summary>
        public GeoCoordinate RelativeNullPoint { get; private set; }

        public void RunGame(GeoCoordinate coordinate)
        {
            _tileManager.Clear();
            RelativeNullPoint = coordinate;
            _isStarted = true;
            _tileManager.OnMapPositionChanged(new MapPoint());
        }

        public void OnMapPositionChanged(MapPoint position)
        {
            // Positions before RunGame have no map to move on.
            if (_isStarted)
                _tileManager.OnMapPositionChanged(position);
        }

        public void OnGeoPositionChanged(GeoCoordinate position)
        {
            OnMapPositionChanged(GeoProjection.ToMapCoordinate(RelativeNullPoint, position));
        }
    }
}
