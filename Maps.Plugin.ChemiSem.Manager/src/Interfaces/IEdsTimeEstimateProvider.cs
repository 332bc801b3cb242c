using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Both estimates are per tile; multiply by the tile count for a whole layer.
    /// </summary>
    public interface IEdsTimeEstimateProvider
    {
        /// <summary>
        /// Estimates SAL time needed to do eds acquisition
        /// </summary>
        double EstimateSingleTileAcquisitionTime(ITileLayer tileLayer, IEdsParameters edsParameters);

        /// <summary>
        /// Estimates the time needed to calculate eds maps
        /// </summary>
        double EstimateSingleTileProcessingTime(ITileLayer tileLayer, IEdsParameters edsParameters);
    }
}
