// Stand-in for ActionStreetMap: TileManager, the grid of map tiles around the followed position (no meshes).
using System;
using System.Collections.Generic;

namespace ActionStreetMap.Core.Scene
{
    /// <summary>
    /// Tile (i, j) is centred on (i * size, j * size) metres. The tile under the position and its eight
    /// neighbours are active; tiles two steps away are deactivated but kept; farther ones are destroyed.
    /// </summary>
    public class TileManager
    {
        public enum EventType
        {
            TILE_LOAD_START,
            TILE_CREATE,
            TILE_ACTIVATE,
            TILE_DEACTIVATE,
            TILE_DESTROY,
        }

        private readonly float _size;
        private readonly MessageBus _messageBus;
        // Value: whether the tile is active.
        private readonly Dictionary<KeyValuePair<int, int>, bool> _tiles = new Dictionary<KeyValuePair<int, int>, bool>();
        private KeyValuePair<int, int>? _current;

        public TileManager(float size, MessageBus messageBus)
        {
            _size = size;
            _messageBus = messageBus;
        }

        public void OnMapPositionChanged(MapPoint position)
        {
            var center = new KeyValuePair<int, int>((int)Math.Round(position.X / _size), (int)Math.Round(position.Y / _size));
            if (_current.HasValue && _current.Value.Equals(center))
                return;
            _current = center;

            foreach (var tile in new List<KeyValuePair<int, int>>(_tiles.Keys))
            {
                int distance = Math.Max(Math.Abs(tile.Key - center.Key), Math.Abs(tile.Value - center.Value));
                if (distance > 1 && _tiles[tile])
                {
                    _tiles[tile] = false;
                    Send(EventType.TILE_DEACTIVATE, tile);
                }
                if (distance > 2)
                {
                    _tiles.Remove(tile);
                    Send(EventType.TILE_DESTROY, tile);
                }
            }

            for (int i = center.Key - 1; i <= center.Key + 1; i++)
            {
                for (int j = center.Value - 1; j <= center.Value + 1; j++)
                {
                    var tile = new KeyValuePair<int, int>(i, j);
                    bool active;
                    if (!_tiles.TryGetValue(tile, out active))
                    {
                        Send(EventType.TILE_LOAD_START, tile);
                        Send(EventType.TILE_CREATE, tile);
                    }
                    if (!active)
                    {
                        _tiles[tile] = true;
                        Send(EventType.TILE_ACTIVATE, tile);
                    }
                }
            }
        }

        /// <summary> Deactivates and destroys every tile, for a new relative null point. </summary>
        public void Clear()
        {
            foreach (var tile in new List<KeyValuePair<int, int>>(_tiles.Keys))
            {
                if (_tiles[tile])
                    Send(EventType.TILE_DEACTIVATE, tile);
                Send(EventType.TILE_DESTROY, tile);
            }
            _tiles.Clear();
            _current = null;
        }

        private void Send(EventType eventType, KeyValuePair<int, int> tile)
        {
            _messageBus.Send(eventType, new TimeManagerEventData { indexTileX = tile.Key, indexTileY = tile.Value });
        }
    }
}
