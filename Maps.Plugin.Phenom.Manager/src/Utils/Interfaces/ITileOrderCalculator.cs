using System.Collections.Generic;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Utils.Interfaces
{
    /// <summary>
    /// Interface for the tile layer tile order calculator.
    /// </summary>
    public interface ITileOrderCalculator
    {
        /// <summary>
        /// Order the tiles of the tile layer given the tile acquisition order.
        /// </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        /// <param name="order"> The tile acquisition order. </param>
        /// <returns> The list of ordered tiles. </returns>
        List<ITile> OrderBy(ITileLayer tileLayer, TileAcquisitionOrder order);
    }
}
