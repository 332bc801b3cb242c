/*
 * Maps a Maps data folder onto a grid of tiles, one file per column folder and row, and creates a
 * MapsTile for every file that exists at construction. Tiles are stored in a flat array indexed by
 * row * Columns + column, and that index is also the TileId value, so lookup by position, by id
 * and neighbour search all share one formula. Cells without a file hold null.
 */
using ClassifiedResult.Id;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ClassifiedResult.MapsSource
{
    public class MapsTileProvider : ITileProvider
    {
        protected readonly string _folderBase;
        protected ITile[] _tiles;

        /// <summary>
        /// The properties are set before LoadAllTiles because it uses them to size the array and
        /// name the files. The parameters come in the order rows, then columns.
        /// </summary>
        public MapsTileProvider(string folderBase, int tileWidth, int tileHeight, double micronsPerPixel, int rows, int columns)
        {
            _folderBase = folderBase;
            TileWidth = tileWidth;
            TileHeight = tileHeight;
            MicronsPerPixel = micronsPerPixel;
            Rows = rows;
            Columns = columns;
            _tiles = LoadAllTiles();
        }

        private ITile[] LoadAllTiles()
        {
            var tiles = new ITile[Columns * Rows];

            for (var colCounter = 0; colCounter < Columns; colCounter++)
            {
                for (var rowCounter = 0; rowCounter < Rows; rowCounter++)
                {
                    var tile = LoadTile(colCounter, rowCounter);
                    var tileId = GetTileId(colCounter, rowCounter);
                    // Storing each tile by its id keeps the array row-major even though the loop
                    // runs column by column; with 3 columns, column 2 row 1 goes to 1 * 3 + 2 = 5.
                    tiles[tileId.Id] = tile;
                }
            }

            return tiles;
        }

        public string GetFilename(int column, int row)
        {
            // For example, column 2, row 5 gives <base>/c_2/tile_5.tif.
            return Path.Combine(_folderBase, string.Format("c_{0}", column), string.Format("tile_{0}.tif", row));
        }
        
        public int TileWidth { get; }
        public int TileHeight { get; }
        public double MicronsPerPixel { get; }
        public int Rows { get; }
        public int Columns { get; }

        private static uint GetTileIdValue(int column, int row, int columns)
        {
            return (uint)(row * columns + column);
        }

        private TileId GetTileId(int column, int row)
        {
            var tileIdValue = GetTileIdValue(column, row, Columns);
            return new TileId(tileIdValue);
        }

        private void GetRowAndColumnFromTileIndex(uint tileIndex, out int column, out int row)
        {
            // Inverse of GetTileIdValue: with 3 columns, index 5 gives column 5 % 3 = 2 and row 5
            // / 3 = 1.
            column = (int) (tileIndex % Columns);
            row = (int) (tileIndex / Columns);
        }

        private MapsTile LoadTile(int column, int row)
        {
            var filename = GetFilename(column, row);

            if (!File.Exists(filename))
            {
                // A missing file leaves null in that cell instead of failing, so a grid with gaps
                // still loads.
                return null;
            }

            var boundaries = GetBoundariesForTile(column, row);
            var tileId = GetTileId(column, row);

            return new MapsTile(filename, tileId, column, row, 
                TileWidth, TileHeight, MicronsPerPixel, boundaries);
        }

        public ITile GetTile(int column, int row)
        {
            //bounds check
            if (column < 0 || row < 0 || column >= Columns || row >= Rows)
            {
                // Off-grid positions return null instead of throwing, which lets GetNeighbour step
                // past any edge.
                return null;
            }

            return _tiles[GetTileIdValue(column, row, Columns)];
        }

        public ITile GetTile(TileId tileId)
        {
            var tileIndex = tileId.Id;
            // Any id below the array length returns the stored entry, which may be null.
            // NullTileId, uint.MaxValue, is larger than any array length, so it throws here.
            if (tileIndex >= _tiles.Length)
            {
                throw new ArgumentOutOfRangeException(string.Format("Tile ID {0} does not belong to this tile set as the ID is too large", tileId));                
            }

            return _tiles[tileIndex];
        }

        /// <summary>
        /// Builds a new array on every read and leaves out cells that have no tile.
        /// </summary>
        public IReadOnlyCollection<ITile> Tiles => _tiles.Where(tile => tile != null).ToArray();

        public TileId GetNeighbour(TileId tileId, PixelEdge direction)
        {
            //check the tileId since the GetTile function assumes a valid tile.
            if (tileId.Id >= _tiles.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(tileId), string.Format("The tileId is too large - expected a value between 0 and {0} but you supplied {1}",_tiles.Length, tileId));
            }
            // The id is converted back to a column and row, shifted by the direction's Delta, and
            // looked up again; an off-grid or empty cell gives NullTileId.
            GetRowAndColumnFromTileIndex(tileId.Id, out int column, out int row);

            column += direction.Delta().X;
            row += direction.Delta().Y;
            return GetTile(column, row)?.TileId ?? TileId.NullTileId;
        }

        private bool[] GetBoundariesForTile(int x, int y)
        {
            // Gives one flag per direction, in Directions order, that is true when no file exists
            // at the neighbouring column and row, so grid edges and gaps both count as boundaries.
            // TileBase reads this array by casting the edge to int, so the order of Directions
            // must match the PixelEdge values.
            return PixelEdgeFactory.Directions
                .Select(direction => 
                    !File.Exists(GetFilename(x + direction.Delta().X, y + direction.Delta().Y))
                ).ToArray();
        }
    }
}
