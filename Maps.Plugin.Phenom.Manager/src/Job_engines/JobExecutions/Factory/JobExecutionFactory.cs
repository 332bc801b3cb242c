/*
 * Builds job executions on request, picking the concrete class from an enum value and handing it
 * the subset of the seventeen injected services it needs. Tile set executions receive this factory
 * itself, so while they run they can ask it for per-tile executions. The factory therefore sits
 * between a tile set run and every tile step that run performs. It keeps no state beyond the
 * services, so each call returns a new, independent execution.
 */
using System;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileSetExecutions;
using Maps.Plugin.Phenom.Manager.Utils;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory {
    public class JobExecutionFactory : IJobExecutionFactory {

        private readonly IPhenomMicroscopeManager phenomMicroscopeManager;
        private readonly ITileStagePositionCalculator tileStagePositionCalculator;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IInterpolationFocusPlaneFactory interpolationFocusPlaneFactory;
        private readonly IAutoFunctionsManager autoFunctionsManager;
        private readonly IImageDataService imageDataService;
        private readonly ISystemLockService systemLockService;
        private readonly ILayerLockService layerLockService;
        private readonly IMixedLoggingService loggingService;
        private readonly ITileOrderCalculator tileOrderCalculator;
        private readonly IPhenomEdsAnalyzerFactory phenomEdsAnalyzerFactory;
        private readonly IPhenomEdsTileDataService phenomEdsTileDataService;
        private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;
        private readonly IPath pathWrap;
        private readonly IDirectory directoryWrap;
        private readonly IFile fileWrap;
        private readonly IElementColorsService elementColorsService;

        public JobExecutionFactory(
            IPhenomMicroscopeManager phenomMicroscopeManager,
            ITileStagePositionCalculator tileStagePositionCalculator,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            IInterpolationFocusPlaneFactory interpolationFocusPlaneFactory,
            IAutoFunctionsManager autoFunctionsManager,
            IImageDataService imageDataService,
            ISystemLockService systemLockService,
            ILayerLockService layerLockService,
            IMixedLoggingService loggingService,
            ITileOrderCalculator tileOrderCalculator,
            IPhenomEdsAnalyzerFactory phenomEdsAnalyzerFactory,
            IPhenomEdsTileDataService phenomEdsTileDataService,
            IPhenomEdsDataStorageService phenomEdsDataStorageService,
            IPath pathWrap,
            IDirectory directoryWrap,
            IFile fileWrap,
            IElementColorsService elementColorsService
            ) {

            this.phenomMicroscopeManager = phenomMicroscopeManager;
            this.tileStagePositionCalculator = tileStagePositionCalculator;
            this.tileLayerDataCache = tileLayerDataCache;
            this.interpolationFocusPlaneFactory = interpolationFocusPlaneFactory;
            this.autoFunctionsManager = autoFunctionsManager;
            this.imageDataService = imageDataService;
            this.systemLockService = systemLockService;
            this.layerLockService = layerLockService;
            this.loggingService = loggingService;
            this.tileOrderCalculator = tileOrderCalculator;
            this.phenomEdsAnalyzerFactory = phenomEdsAnalyzerFactory;
            this.phenomEdsTileDataService = phenomEdsTileDataService;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;
            this.pathWrap = pathWrap;
            this.directoryWrap = directoryWrap;
            this.fileWrap = fileWrap;
            this.elementColorsService = elementColorsService;
        }

        /// <summary>
        /// Returns one step for a single tile. The isFirstTileInCurrentRun flag is false unless
        /// given. Only the parameter-setting and auto-function steps receive it, so every other
        /// step is built the same way for every tile.
        /// </summary>
        public IJobExecution CreateTileJobExecution(IJob job, TileExecution type, ITile tile, ITileLayer parentTileLayer, bool isFirstTileInCurrentRun = false) {
            switch(type) {
                // Each case creates a new instance per call, so a tile step object is never reused
                // across tiles.
                case TileExecution.StageMove:
                    return new TileStageMoveExecution(tile, parentTileLayer, phenomMicroscopeManager, tileStagePositionCalculator, loggingService);

                case TileExecution.Focus:
                    return new TileFocusExecution(tile,parentTileLayer, tileLayerDataCache, loggingService, tileStagePositionCalculator, interpolationFocusPlaneFactory, phenomMicroscopeManager);

                case TileExecution.ParametersSet:
                    return new TileParametersSetExecution(tile, parentTileLayer, isFirstTileInCurrentRun, tileLayerDataCache, loggingService, phenomMicroscopeManager);

                // Receives the layer data cache to read the layer's auto function settings, and
                // the first-tile flag so that FirstTile mode runs only once per run.
                case TileExecution.AutoFunctions:
                    return new TileAutoFunctionsExecution(tile, parentTileLayer, isFirstTileInCurrentRun, tileLayerDataCache, loggingService, autoFunctionsManager, phenomMicroscopeManager);

                // Its inherited Setup reads the layer's parameters and adjusts the microscope HFW
                // before Execute grabs the image.
                case TileExecution.Acquisition:
                    return new TileAcquisitionExecution(tile, parentTileLayer, phenomMicroscopeManager, tileLayerDataCache, imageDataService, loggingService);

                // Both EDS steps get the EDS tile data and storage services. Acquisition also gets
                // the analyzer factory and the directory wrapper, while processing gets the image
                // data service and the file wrapper.
                case TileExecution.EdsAcquisition:
                    return new TileEdsAcquisitionExecution(tile, parentTileLayer, phenomEdsAnalyzerFactory, phenomEdsTileDataService, phenomEdsDataStorageService, tileLayerDataCache,loggingService, pathWrap, directoryWrap);

                case TileExecution.EdsProcessing:
                    return new TileEdsProcessingExecution(tile, parentTileLayer, phenomEdsTileDataService, phenomEdsDataStorageService, tileLayerDataCache, imageDataService, loggingService, pathWrap, fileWrap);

                case TileExecution.TilePreview:
                    return new TilePreviewExecution(tile, parentTileLayer, phenomMicroscopeManager, tileLayerDataCache, tileStagePositionCalculator, imageDataService, loggingService);

                // A TileExecution value with no case here throws NotImplementedException naming
                // the value, so a new enum member needs a matching case.
                default:
                    throw new NotImplementedException("Missing implementation for tile execution type: " + type);
            }
        }

        /// <summary>
        /// Returns the run for a whole tile layer. Every case passes this factory, so the tile set
        /// execution can create its tile steps through CreateTileJobExecution.
        /// </summary>
        public IJobExecution CreateTileSetJobExecution(IJob job, TileSetExecution type, ITileLayer tileLayer) {
            switch(type) {
                case TileSetExecution.Acquisition:
                    // Acquisition and preview both receive the system and layer lock services.
                    // Acquisition also receives the image data and element color services.
                    return new TileSetAcquisitionExecution(job, tileLayer, this, phenomMicroscopeManager, imageDataService, systemLockService, layerLockService, loggingService, tileOrderCalculator, tileLayerDataCache, elementColorsService);

                case TileSetExecution.Reprocessing:
                    // Reprocessing gets no microscope manager or lock services, only the ordering,
                    // element color, EDS storage and data cache services.
                    return new TileSetEdsReprocessingExecution(job, tileLayer, tileOrderCalculator, this, elementColorsService, phenomEdsDataStorageService, loggingService, tileLayerDataCache);

                case TileSetExecution.TilePreview:
                    return new TileSetPreviewExecution(job, tileLayer, this, phenomMicroscopeManager, systemLockService, layerLockService, loggingService, tileOrderCalculator, tileLayerDataCache);

                // Unknown tile set types throw in the same way as unknown tile types.
                default:
                    throw new NotImplementedException("Missing implementation for tile set execution type: " + type);
            }
        }
    }
}
