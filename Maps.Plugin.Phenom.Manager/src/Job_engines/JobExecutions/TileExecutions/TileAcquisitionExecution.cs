/*
 * Acquires one tile's image and registers it with the image data service at the tile's row and
 * column and the layer's display plane.
 */
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{

    public class TileAcquisitionExecution : BaseTileAcquisitionExecution
    {

        public TileAcquisitionExecution(ITile associatedTile, ITileLayer parentTileLayer, IPhenomMicroscopeManager phenomMicroscopeManager,
                                                       ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                                       IImageDataService imageDataService, IMixedLoggingService loggingService)
                : base(associatedTile, parentTileLayer, phenomMicroscopeManager, tileLayerDataCache, imageDataService, loggingService)
        {
        }

        public override void Execute()
        {
            // Throws unless Setup has run. The inherited Setup sets the microscope HFW when the
            // current value lies outside 1% of the job value.
            base.Execute();

            ChangeStatus("Acquiring image...");
            // Throws MapsPhenomException when the grab returns no path, so TileAcquired is never
            // called with an empty path.
            string imagePath = AcquireImage();

            imageDataService.TileAcquired(imagePath, parentTileLayer.Guid, associatedTile.Row, associatedTile.Column, parentTileLayer.DisplayPlaneIndex, 0, 0);
        }
    }
}
