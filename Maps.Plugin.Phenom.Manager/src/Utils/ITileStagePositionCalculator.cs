using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    /// <summary>
    /// Interface for a tile stage position calculator.
    /// </summary>
    public interface ITileStagePositionCalculator
    {
        /// <summary>
        /// Calculate the tile physical position on a stage given the parent tile layer and the tile object.
        /// </summary>
        /// <param name="tile"> The tile to get the position of. </param>
        /// <param name="parentTileLayer"> The parent layer of the tile. </param>
        /// <returns> The physical position of the center of the tile. </returns>
        Position Calculate(ITile tile, ITileLayer parentTileLayer);
    }
}
