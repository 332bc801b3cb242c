/*
 * Describes a dataset split into a grid of equally sized tiles, with lookup by column and row or
 * by tile id, and finding the neighbouring tile across a given edge.
 */
#region

using System.Collections.Generic;
using ClassifiedResult.Id;
using ClassifiedResult.Types;

#endregion

namespace ClassifiedResult.Interface.DataSource
{
    public interface ITileProvider
    {
        int TileWidth { get; }
        int TileHeight { get; }
        double MicronsPerPixel { get; }
        int Rows { get; }
        int Columns { get; }
        ITile GetTile(int column, int row);
        ITile GetTile(TileId tileId);
        IReadOnlyCollection<ITile> Tiles { get; }
        TileId GetNeighbour(TileId tileId, PixelEdge direction);
    }
}
