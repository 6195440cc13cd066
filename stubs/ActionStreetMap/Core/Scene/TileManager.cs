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
        private readonly Dictionary<(int X, int Y), bool> _tiles = new Dictionary<(int X, int Y), bool>();
        private (int X, int Y)? _current;

        public TileManager(float size, MessageBus messageBus)
        {
            _size = size;
            _messageBus = messageBus;
        }

        public void OnMapPositionChanged(MapPoint position)
        {
            var center = ((int)Math.Round(position.X / _size), (int)Math.Round(position.Y / _size));
            if (_current == center)
                return;
            _current = center;

            foreach (var tile in new List<(int X, int Y)>(_tiles.Keys))
            {
                int distance = Math.Max(Math.Abs(tile.X - center.Item1), Math.Abs(tile.Y - center.Item2));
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

            for (int x = center.Item1 - 1; x <= center.Item1 + 1; x++)
            {
                for (int y = center.Item2 - 1; y <= center.Item2 + 1; y++)
                {
                    bool active;
                    if (!_tiles.TryGetValue((x, y), out active))
                    {
                        Send(EventType.TILE_LOAD_START, (x, y));
                        Send(EventType.TILE_CREATE, (x, y));
                    }
                    if (!active)
                    {
                        _tiles[(x, y)] = true;
                        Send(EventType.TILE_ACTIVATE, (x, y));
                    }
                }
            }
        }

        /// <summary> Deactivates and destroys every tile, for a new relative null point. </summary>
        public void Clear()
        {
            foreach (var tile in _tiles)
            {
                if (tile.Value)
                    Send(EventType.TILE_DEACTIVATE, tile.Key);
                Send(EventType.TILE_DESTROY, tile.Key);
            }
            _tiles.Clear();
            _current = null;
        }

        private void Send(EventType eventType, (int X, int Y) tile)
        {
            _messageBus.Send(eventType, new TimeManagerEventData { indexTileX = tile.X, indexTileY = tile.Y });
        }
    }
}
