/*
 * Turns a tile layer's grid into a list of its tiles in a chosen acquisition order, using the
 * shared calculator for the coordinate sequence.
 */
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.DataTypes.Utilities;
using Maps.Plugins.Interfaces;
using System.Collections.Generic;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    public class TileOrderCalculator : ITileOrderCalculator
    {
        public List<ITile> OrderBy(ITileLayer tileLayer, Maps.Plugins.DataTypes.TileAcquisitionOrder order)
        {
            var orderedTiles = TileAcquisitionOrderCalculator.OrderTiles(
                (int)tileLayer.Columns,
                (int)tileLayer.Rows,
                order);

            var retList = new List<ITile>();
            foreach (var orderedTile in orderedTiles)
            {
                // Each ordered coordinate indexes the layer's tile array as X then Y, one list
                // entry per coordinate the calculator yields.
                retList.Add(tileLayer.Tiles[orderedTile.X, orderedTile.Y]);
            }

            return retList;
        }
    }
}
