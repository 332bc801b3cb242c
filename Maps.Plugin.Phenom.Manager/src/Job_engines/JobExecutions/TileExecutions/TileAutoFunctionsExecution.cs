/*
 * Runs the layer's configured auto functions on the microscope for one tile. It walks the auto
 * functions the manager offers, in the manager's order, and looks up each one's settings on the
 * layer by definition GUID. A function runs when its mode applies to this tile: every tile, only
 * the first tile of the run, or the tiles named in a selected-tile list.
 */
using System;
using System.Linq;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Autofunctions;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    public class TileAutoFunctionsExecution : BaseTileJobExecution
    {
        /// <summary>
        /// True only for the first tile processed in the current run. It drives FirstTile mode.
        /// </summary>
        private readonly bool isFirstTileInCurrentRun;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IAutoFunctionsManager autoFunctionsManager;
        private readonly IPhenomMicroscopeManager phenomMicroscopeManager;

        public TileAutoFunctionsExecution(ITile associatedTile, ITileLayer parentTileLayer, bool isFirstTileInCurrentRun, ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, IMixedLoggingService loggingService, IAutoFunctionsManager autoFunctionsManager, IPhenomMicroscopeManager phenomMicroscopeManager) : base(associatedTile, parentTileLayer, loggingService) {
            this.isFirstTileInCurrentRun = isFirstTileInCurrentRun;
            this.tileLayerDataCache = tileLayerDataCache;
            this.autoFunctionsManager = autoFunctionsManager;
            this.phenomMicroscopeManager = phenomMicroscopeManager;
        }

        public override void Execute() {
            base.Execute();

            PhenomAcquisitionParameters acquisitionParameters = tileLayerDataCache.GetParameters(parentTileLayer);

            foreach(IAutoFunction autoFunction in autoFunctionsManager.AvailableAutoFunctions) {
                AutoFunctionSettings autoFunctionSettings = acquisitionParameters.AutoFunctionsSettings.FirstOrDefault(af => af.DefinitionGuid == autoFunction.Guid);
                // Auto functions that have no settings on this layer are skipped.
                if(autoFunctionSettings == null) {
                    continue;
                }

                // Any mode other than these three does not run the function. For example,
                // FirstTile settings run on the first tile of a run and not on later tiles.
                if(autoFunctionSettings.Mode == AutoFunctionMode.EveryTile || (autoFunctionSettings.Mode == AutoFunctionMode.FirstTile && isFirstTileInCurrentRun) || (autoFunctionSettings.Mode == AutoFunctionMode.SelectedTiles && IsSelectedTile(acquisitionParameters, autoFunctionSettings))) {
                    PerformAutoFunction(autoFunction);
                }
            }
        }

        private bool IsSelectedTile(PhenomAcquisitionParameters acquisitionParameters, IAutoFunctionSettings autoFunctionSettings) {
            // The list is found by GUID, and tiles match by row and column. A tile at row 2,
            // column 3 runs only if the list holds an entry with Row 2 and Column 3.
            ISelectedTileList selectedTiles = acquisitionParameters.AutoFunctionSelectedTileLists.FirstOrDefault(list => list.Guid == autoFunctionSettings.SelectedTileListGuid);
            // hasn't been set up with selected tiles yet
            // could only happen if the user changed to selected tiles mode on the autofunction, but didn't choose a selection yet
            if(selectedTiles != null) {
                if(selectedTiles.SelectedTiles.Any(tile => tile.Column == associatedTile.Column && tile.Row == associatedTile.Row)) {
                    return true;
                }
            }

            return false;
        }

        private void PerformAutoFunction(IAutoFunction autoFunction) {
            // The status is raised before the action, so the tile set sees which auto function is
            // in progress.
            ChangeStatus("Performing " + autoFunction.DisplayName + "...");

            autoFunction.AutoFunctionAction(phenomMicroscopeManager);
        }
    }
}
