/*
 * Lists the bounds of each included area of a tile's display region as rectangles, in the region's
 * own order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public static class TileExtensions
    {
        public static IList<Rectangle> GetVisibleRectangles(this ITile tile)
        {
           return tile.DisplayRegion.IncludedAreas.Select(a => a.Bounds).ToList();
        }
    }
}
