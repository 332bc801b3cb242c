/*
 * Acquires an EDS map for one tile and saves it as tile EDS data. Setup removes any EDS folder the
 * tile already has. Execute reads the layer's EDS resolution and dwell time, acquires the map with
 * a newly created analyzer and saves the resulting data. Stop reaches that analyzer while it runs.
 */
using System.Linq;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Acq_parameters;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions {
    public class TileEdsAcquisitionExecution : BaseTileJobExecution {

        private readonly IPhenomEdsAnalyzerFactory phenomEdsAnalyzerFactory;
        private readonly IPhenomEdsTileDataService phenomEdsTileDataService;
        private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IPath pathWrap;
        private readonly IDirectory directoryWrap;

        /// <summary>
        /// Assigned inside Execute so Stop can reach the analyzer doing the acquisition. It stays
        /// null until Execute starts.
        /// </summary>
        private IPhenomEdsAnalyzer currentAnalyzer;

        public TileEdsAcquisitionExecution(ITile associatedTile, ITileLayer parentTileLayer, IPhenomEdsAnalyzerFactory phenomEdsAnalyzerFactory, IPhenomEdsTileDataService phenomEdsTileDataService, IPhenomEdsDataStorageService phenomEdsDataStorageService, ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, IMixedLoggingService loggingService, IPath pathWrap, IDirectory directoryWrap) : base(associatedTile, parentTileLayer, loggingService) {
            this.phenomEdsAnalyzerFactory = phenomEdsAnalyzerFactory;
            this.phenomEdsTileDataService = phenomEdsTileDataService;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.pathWrap = pathWrap;
            this.directoryWrap = directoryWrap;
        }

        public override void Setup() {
            base.Setup();

            // clear previous eds data for the tile, if it exists
            string edsDataFolderPath = phenomEdsDataStorageService.GetTileEdsDataFolderPath(associatedTile, parentTileLayer);
            // The delete is recursive and is skipped when the folder does not exist, so a first
            // acquisition and a repeat both start without old data.
            if(directoryWrap.Exists(edsDataFolderPath)) {
                directoryWrap.Delete(edsDataFolderPath, true);
            }
        }

        public override void Execute() {
            base.Execute();

            IEdsParameters edsParameters = tileLayerDataCache.GetParameters(parentTileLayer).EdsParameters;
            ChangeStatus("Acquiring EDS data...");
            // The using block disposes the analyzer when the block exits, including when
            // acquisition or the stop check throws.
            using(currentAnalyzer = phenomEdsAnalyzerFactory.Create()) {
                IEdsMap edsMap = currentAnalyzer.AcquireEdsMap(parentTileLayer, edsParameters.EdsResolutionOption, edsParameters.EdsDwellTimeInMilliseconds);

                // note: the analyzer itself stops it's acquisition just fine from the Stop call
                CheckAndThrowIfStopRequested();

                // Reached only if no stop was requested during acquisition, so a stopped
                // acquisition is never saved.
                ChangeStatus("Saving EDS data...");
                IPhenomEdsTileData tileData = phenomEdsTileDataService.CreateTileData(associatedTile, parentTileLayer, edsMap);
                phenomEdsTileDataService.SaveTileData(tileData, associatedTile, parentTileLayer);
            }
        }

        public override void Stop() {
            base.Stop();

            // Sets the flag first so the check after AcquireEdsMap throws, then stops the analyzer
            // if one has been assigned.
            currentAnalyzer?.Stop();
        }
    }
}
