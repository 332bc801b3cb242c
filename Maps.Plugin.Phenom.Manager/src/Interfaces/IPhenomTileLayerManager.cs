using System.Threading.Tasks;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom layer for the Maps application interace for managing tile layers.
    /// </summary>
    public interface IPhenomTileLayerManager : ITileLayerManager
    {
        /// <summary>
        /// Estimates the full tile layer acquisition time need.
        /// </summary>
        /// <param name="layer"> The tile layer. </param>
        /// <param name="force"> Flag to force calculation if it already exist. </param>
        /// <returns> The estimated time. </returns>
        Task<System.TimeSpan?> EstimateAcquisitionTimeNeededAsync(ITileLayer layer, bool force = false);
        
        /// <summary>
        /// Estimates the time take to acquire one single tile of the tile layer.
        /// </summary>
        /// <param name="layer"> The tile layer. </param>
        /// <returns> The estimated time. </returns>
        Task<System.TimeSpan?> EstimateSingleTileAcquisitionTimeAsync(ITileLayer layer);

        /// <summary>
        /// Gets the limits of a tile layer create using the given template.
        /// </summary>
        /// <param name="template"> The template. </param>
        /// <returns> The tile layer limits. </returns>
        IPhenomTileLayerLimits GetLimits(ITileSetTemplate template);
    }
}
