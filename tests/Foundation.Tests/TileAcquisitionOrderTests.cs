/*
 * Checks the tile sequence that each acquisition order gives on a 3 by 2 grid, written as x,y
 * pairs. On this grid Serpentine walks the second row backwards, SpiralIn gives the same sequence
 * as Serpentine, and SpiralOut starts at 1,0 and ends at 0,0.
 */
using System.Drawing;
using System.Linq;
using Maps.Plugins.DataTypes;
using Maps.Plugins.DataTypes.Utilities;
using Xunit;

namespace Foundation.Tests
{
    public class TileAcquisitionOrderTests
    {
        [Theory]
        [InlineData(TileAcquisitionOrder.Raster, "0,0 1,0 2,0 0,1 1,1 2,1")]
        [InlineData(TileAcquisitionOrder.Serpentine, "0,0 1,0 2,0 2,1 1,1 0,1")]
        [InlineData(TileAcquisitionOrder.SpiralIn, "0,0 1,0 2,0 2,1 1,1 0,1")]
        [InlineData(TileAcquisitionOrder.SpiralOut, "1,0 2,0 2,1 1,1 0,1 0,0")]
        public void OrderTiles_On3x2Grid_VisitsEveryTileOnceInTheOrdersSequence(TileAcquisitionOrder order, string expected)
        {
            var tiles = TileAcquisitionOrderCalculator.OrderTiles(3, 2, order);

            Assert.Equal(expected, string.Join(" ", tiles.Select(p => $"{p.X},{p.Y}")));
        }
    }
}
