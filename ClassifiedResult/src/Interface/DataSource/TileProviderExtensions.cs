/*
 * Helpers over a tile provider that shift points between tile-local and measurement coordinates by
 * a tile's Left and Top offset, compare tile grids, and count grid cells.
 */
using ClassifiedResult.Id;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ClassifiedResult.Interface.DataSource
{
    public static class TileProviderExtensions
    {
        public static IEnumerable<Point> TransformTileCoordinatesToMeasurementCoordinates(this ITileProvider tileProvider, TileId tileId,
            IEnumerable<Point> coordinates)
        {
            // Left is TileX times Width, so on a 256-wide tile at column 2, row 0, the tile point
            // (5, 3) becomes (517, 3). ToList runs the shift immediately instead of deferring it.
            var tile = tileProvider.GetTile(tileId);
            return coordinates.Select(p => new Point(p.X + tile.Left(), p.Y + tile.Top())).ToList();
        }

        public static IEnumerable<Point> TransformMeasurementCoordinatesToTileCoordinates(this ITileProvider tileProvider, TileId tileId,
            IEnumerable<Point> coordinates)
        {
            var tile = tileProvider.GetTile(tileId);
            return coordinates.Select(p => new Point(p.X - tile.Left(), p.Y - tile.Top())).ToList();
        }

        public static bool HasSameTileDimensionsAs(this ITileProvider reference, ITileProvider other)
        {
            // Both the tile size and the number of rows and columns must match; equal tile sizes
            // alone do not make two grids the same.
            var tileSizesMatch = reference.TileWidth == other.TileWidth && reference.TileHeight == other.TileHeight;
            var countsMatch = reference.Columns == other.Columns && reference.Rows == other.Rows;
            var result = tileSizesMatch && countsMatch;
            return result;
        }

        public static int Count(this ITileProvider reference)
        {
            // Counts grid cells, Columns times Rows, which can exceed the number of actual tiles
            // when some cells have none.
            return reference.Columns * reference.Rows;
        }
    }
}
