namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Interace of a acquisition time estimator.
    /// </summary>
    public interface IAcquisitionTimeEstimator
    {
        /// <summary>
        /// Estimates the time it will take to acquire all the tiles of the tile layer.
        /// </summary>
        /// <param name="layer"> The tile layer for which to estimate the time of acquisition. </param>
        /// <param name="force"> Whether it needs to be forced.</param>
        /// <returns> The estimated time in seconds or <see langword="null"/> if unable to do so. </returns>
        double? EstimateAcquisitionTimeNeeded(Maps.Plugins.Interfaces.ITileLayer layer, bool force = false);
        
        /// <summary>
        /// Estimates the time needed to acquire one single tile.
        /// </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        /// <returns> The estimated time in seconds.</returns>
        double? EstimateSingleImageAcquisitionTime(Maps.Plugins.Interfaces.ITileLayer tileLayer);
    }
}
