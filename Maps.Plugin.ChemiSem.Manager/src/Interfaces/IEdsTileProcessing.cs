using System;
using System.Threading;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// This service is used to process a single tile. It is used by the batch processing (EdsAcquisitionProcessingService), and in future
    /// in an JobStore (to reprocess an existing sample area - when parameters are changing).
    /// </summary>
    public interface IEdsTileProcessing
    {
        /// <summary>
        /// deleteEdsData controls whether the raw EDS files of the tile are removed after
        /// processing.
        /// </summary>
        void ProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters, IEdsAnalysisParameters edsAnalysisParameters, bool deleteEdsData);

        /// <summary>
        /// The normalization action picks normalize, denormalize or none; the cancellation token
        /// lets a long run stop.
        /// </summary>
        void NormalizeAndProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters, ITileSetNormalizationData tileSetNormalizationData, NormalizationAction normalizationAction, CancellationToken cancellationToken);
        
        /// <summary>
        /// Raised after each tile completes.
        /// </summary>
        event EventHandler TileProcessingFinished;
    }
}
