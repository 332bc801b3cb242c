using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// The EdsAcquisitionProcessingService is responsible for the automatic processing of EDS-Files for an acquisition inside the EDS-SAL.
    /// For each tile it invokes the tile processing and afterwards it deletes the Eds-Files.
    /// It ensures, that a maximum of one thread is running.
    /// </summary>
    public interface IEdsAcquisitionProcessingService
    {
        /// <summary>
        /// Processes a single tile and afterwards deletes the tiles's EDS-Files.
        /// </summary>
        void ProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters);

        /// <summary>
        /// Processes multiple tiles and afterwards deletes the tile's EDS-Files.
        /// </summary>
        void ProcessTiles(ITileLayer tileLayer, ITile[] tiles, IEdsParameters edsParameters);

        /// <summary>
        /// Enqueues a stop request inside the processing queue. If the current tile processing is
        /// finished (and the EDS-Files are deleted), the thread will stop.
        /// </summary>
        void StopProcessing(ITileLayer tileLayer);

        /// <summary>
        /// Should be called before tile layer processing.
        /// Takes care that previous EDS data is removed, so that normalization calculation is not impacted.
        /// </summary>
        void PrepareTileLayerProcessing(ITileLayer tileLayer, IEdsParameters edsParameters);

        /// <summary>
        /// Should be called after tile layer processing.
        /// Takes care that EDS data is removed, so that statistics data is up to date.
        /// </summary>
        void FinishTileLayerProcessing(ITileLayer tileLayer, IEdsParameters edsParameters);
    }
}
