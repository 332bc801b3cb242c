/*
 * Acquires a preview image for one tile and adds it to the project at the tile's stage position,
 * together with the layer's TileHfw and ScanRotation. The base Execute runs first, and the image
 * is acquired before the position is calculated.
 */
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Utils;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Common.Extensions;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    public class TilePreviewExecution : BaseTileAcquisitionExecution
    {
        private readonly ITileStagePositionCalculator tileStagePositionCalculator;
        public TilePreviewExecution(
            ITile associatedTile,
            ITileLayer parentTileLayer,
            IPhenomMicroscopeManager phenomMicroscopeManager,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            ITileStagePositionCalculator tileStagePositionCalculator,
            IImageDataService imageDataService,
            IMixedLoggingService loggingService)
            : base(associatedTile, parentTileLayer, phenomMicroscopeManager, tileLayerDataCache, imageDataService, loggingService)
        {
            this.tileStagePositionCalculator = tileStagePositionCalculator;
        }

        /// <summary>
        /// Execution of tile preview.
        /// </summary>
        public override void Execute()
        {
            base.Execute();

            // Row and column are shown 1-based, so the tile at row 0, column 2 reads '(1, 3)'.
            ChangeStatus($"Previewing tile ({associatedTile.Row + 1}, {associatedTile.Column + 1})");
            
            string imageFile = AcquireImage();
            Position tilePosition = tileStagePositionCalculator.Calculate(associatedTile, parentTileLayer);

            // The image file path from AcquireImage is passed on unchanged; this execution
            // registers a preview, not an acquired tile.
            imageDataService.AddPreviewTileToProject(imageFile, parentTileLayer, tilePosition, parentTileLayer.TileHfw, parentTileLayer.ScanRotation);
        }
    }
}
