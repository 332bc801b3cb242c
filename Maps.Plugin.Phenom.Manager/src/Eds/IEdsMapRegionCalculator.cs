using Maps.Plugins.Interfaces;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// EDS map region calculator interface.
    /// </summary>
    public interface IEdsMapRegionCalculator
    {
        /// <summary>
        /// Calculates the EDS map region given a tile layer.
        /// </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        /// <returns> The <see cref="RectangleD"/> region object used by the Phenom service. </returns>
        RectangleD Calculate(ITileLayer tileLayer);
    }
}
