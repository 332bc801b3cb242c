/*
 * Builds a lookup from each tile's grid Id to an ITile. One overload wraps visible areas that were
 * already computed. The other computes each tile's info from scratch against the stitched image
 * bounds and the full tile list, spreading the work across threads.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Utils;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Welteren.BasicTypes.Models.Tiles
{
    public static class TileVisibilityFactory
    {
        public static IReadOnlyDictionary<Point, ITile> BuildTilesById(IDictionary<Tile, List<Rectangle>> visibleTileAreaLookup)
        {
            var result = new Dictionary<Point, ITile>();
            foreach (var kvp in visibleTileAreaLookup)
            {
                Point id = kvp.Key.TileId;
                var tileInfo = new TileInfo(kvp.Key, kvp.Value);
                // Add throws if two keys in the input share a TileId.
                result.Add(id, tileInfo);
            }

            return result;
        }

        public static IReadOnlyDictionary<Point, ITile> BuildTilesById(Rectangle stitchedImageBounds, IList<Tile> tiles)
        {
            var threadResults = new TileInfo[tiles.Count];
            // Each iteration writes only its own array slot, so the threads share no mutable state
            // and need no locking.
            ParallelForLoopExtensions.RunForLoopInParallelUsingThreads(
                threadResults.Length,
                i =>
                {
                    TileInfo tileResult = TileInfo.ComputeFromScratch(tiles[i], stitchedImageBounds, tiles);
                    threadResults[i] = tileResult;
                },
                "Tile Bounds Processing Thread",
                0,
                32);

            // ToDictionary throws if two tiles share a TileId.
            return threadResults.ToDictionary(tile => tile.TileId, tile => (ITile)tile);
        }
    }
}
