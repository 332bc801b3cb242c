using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using SystemInterface.IO;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// The ChemiSem tile layer manager.
    /// </summary>
    public class ChemiSemTileLayerManager : IChemiSemTileLayerManager, IDependentTileLayerManager
    {
        /// <summary>
        /// Mixed logging service.
        /// </summary>
        private readonly IMixedLoggingService loggingService;
        /// <summary>
        /// Layers manager service.
        /// </summary>
        private readonly ILayersManagerService layersManagerService;
        /// <summary>
        /// EDS acquisition service.
        /// </summary>
        private readonly IEdsAcquisitionService edsAcquisitionManager;
        /// <summary>
        /// EDS data storage service.
        /// </summary>
        private readonly IEdsDataStorageService edsDataStorageService;
        /// <summary>
        /// EDS channels manager.
        /// </summary>
        private readonly IEdsChannelsManager edsChannelsManager;
        /// <summary>
        /// EDS parameters provider.
        /// </summary>
        private readonly IEdsParametersProvider edsParametersProvider;
        /// <summary>
        /// Directory wrapper.
        /// </summary>
        private readonly IDirectory directoryWrap;
        /// <summary>
        /// Path wrapper.
        /// </summary>
        private readonly IPath pathWrap;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="layersManagerService">Layers manager service instance.</param>
        /// <param name="edsAcquisitionManager">EDS acquisition manager instance.</param>
        /// <param name="edsChannelsManager">EDS channels manager instance.</param>
        /// <param name="edsDataStorageService">EDS data storage service instance.</param>
        /// <param name="edsParametersProvider">EDS parameters provider instance.</param>
        /// <param name="directoryWrap">Directory wrapper instance.</param>
        /// <param name="pathWrap">Path wrapper instance.</param>
        /// <param name="loggingService">Logging service instance.</param>
        public ChemiSemTileLayerManager(ILayersManagerService layersManagerService,
            IEdsAcquisitionService edsAcquisitionManager,
            IEdsChannelsManager edsChannelsManager,
            IEdsDataStorageService edsDataStorageService,
            IEdsParametersProvider edsParametersProvider,
            IDirectory directoryWrap,
            IPath pathWrap,
            IMixedLoggingService loggingService)
        {
            this.loggingService = loggingService;
            this.layersManagerService = layersManagerService;
            this.edsDataStorageService = edsDataStorageService;
            this.edsAcquisitionManager = edsAcquisitionManager;
            this.edsChannelsManager = edsChannelsManager;
            this.edsParametersProvider = edsParametersProvider;
            this.directoryWrap = directoryWrap;
            this.pathWrap = pathWrap;
            layersManagerService.TileLayerReset += LayersManagerService_TileLayerReset;
            layersManagerService.TileLayerResized += LayersManagerService_TileLayerResized;

        }
        /// <summary>
        /// ChemiSem manager plugin guid.
        /// </summary>
        public Guid PluginGuid => PluginGuidsHolder.Guid;

        /// <summary>
        /// SEM plugin guid.
        /// </summary>
        public Guid ParentPluginGuid => PluginGuidsHolder.SemPluginGuid;

        /// <summary>
        /// Dependency logic.
        /// </summary>
        /// <param name="id">The parent guid.</param>
        /// <returns>Whether this plugin depends upon the parent.</returns>
        public bool DependsOn(Guid id)
        {
            // The only dependency is the SEM parent plugin; any other guid returns false.
            return ParentPluginGuid == id;
        }

        /// <summary>
        /// Whether the manager can handle the specified tile layer / tile set.
        /// </summary>
        /// <param name="tileLayer">The tile layer.</param>
        /// <returns>True if can handle, False if can't handle.</returns>
        public bool CanServe(ITileLayer? tileLayer)
        {
            // Null when the layer is null, and the null check then rejects it.
            var plugin = tileLayer?.PluginGuid;

            // Only layers owned by the SEM parent plugin are served, not layers owned by this
            // plugin.
            return plugin != null && plugin == ParentPluginGuid;
        }

        /// <summary>
        /// Whether the tile layer can be acquired.
        /// </summary>
        /// <param name="tileLayerGuid">Tile layer guid.</param>
        /// <param name="reasonCannotAcquire">Reason acquisition cannot be performed.</param>
        /// <returns>True if acquisition can commence, False otherwise.</returns>
        public bool CanbeAcquired(Guid tileLayerGuid, out string? reasonCannotAcquire)
        {
            var edsParameters = edsParametersProvider.GetEdsParameters(tileLayerGuid);
            // Blocks acquisition only when EDS is requested and EDS availability is not confirmed
            // true; layers without EDS parameters may always be acquired.
            if (edsParameters?.PerformEdsAcquisition == true && edsAcquisitionManager?.EdsAvailable != true)
            {
                // Shown to the caller as the reason; on success the reason is null.
                reasonCannotAcquire = "EDS is not available";
                return false;
            }
            reasonCannotAcquire = null;
            return true;
        }

        /// <summary>
        /// Checks whether tile layer can be split
        /// </summary>
        /// <param name="tileLayer">Tile layer in question.</param>
        /// <returns>True if yes, false if not.</returns>
        public bool CanBeSplit(ITileLayer tileLayer)
        {
            var edsParameters = edsParametersProvider.GetEdsParameters(tileLayer);
            // Layers with EDS acquisition turned on cannot be split.
            if (edsParameters?.PerformEdsAcquisition == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the tile layer instance.
        /// </summary>
        /// <param name="tileLayerGuid">Tile layer guid.</param>
        /// <returns>The tile layer or null if not available.</returns>
        public ITileLayer? GetTileLayer(Guid tileLayerGuid)
        {
            return layersManagerService.FindLayer(tileLayerGuid) as ITileLayer;
        }

        /// <summary>
        /// Copies a tile layer
        /// </summary>
        /// <param name="originalTileSet">Original tile set.</param>
        /// <param name="newTileSet">New tile set.</param>
        public void Copy(ITileLayer originalTileSet, ITileLayer newTileSet)
        {
            var originalParameters = edsParametersProvider.GetEdsParameters(originalTileSet);
            // Parameters are created on the target only when the source has some, so copying a
            // plain layer adds nothing.
            if (originalParameters != null)
            {
                var newParameters = edsParametersProvider.GetOrCreateEdsParameters(newTileSet);
                newParameters.CopyFrom(originalParameters);
            }
        }

        /// <summary>
        /// Updates tile layer for eds.
        /// </summary>
        /// <param name="tileLayer">The tile layer to update.</param>
        public void UpdateTileLayerForEds(ITileLayer tileLayer)
        {
            // Existing parameters are kept, so calling this again does not discard settings.
            if (edsParametersProvider.GetEdsParameters(tileLayer) == null)
            {
                loggingService.LogInfo(typeof(ChemiSemTileLayerManager),
                    $"Creating new EdsParameters for {tileLayer.IdentifyTileLayerAndTile()}.",
                    nameof(UpdateTileLayerForEds));
                edsParametersProvider.SetEdsParameters(tileLayer, new EdsParameters());
            }
        }

        /// <summary>
        /// Resets a tile layer
        /// </summary>
        /// <param name="tileLayer">The tile layer.</param>
        public void ResetTileLayer(ITileLayer tileLayer)
        {
            if (!CanServe(tileLayer))
            {
                return;
            }
            var edsParameters = edsParametersProvider.GetEdsParameters(tileLayer);
            // Layers without EDS acquisition keep their data, since there is nothing to reset.
            if (edsParameters == null || !edsParameters.PerformEdsAcquisition)
            {
                return;
            }

            loggingService.LogInfo(typeof(ChemiSemTileLayerManager),
                $"Reset of: {tileLayer.IdentifyTileLayerAndTile()}.",
                nameof(ResetTileLayer));

            // The processing state is cleared before channels and stored data are removed, so
            // processing begins again from no tiles.
            edsParameters.EdsAnalysisParametersProcessed = null;
            edsParameters.ProcessedTiles = 0;
            edsParameters.EdsProcessingCompleted = false;

            loggingService.LogInfo(typeof(ChemiSemTileLayerManager),
                $"Reset: Resetting channels.",
                nameof(ResetTileLayer));
            edsChannelsManager.ResetChannels(tileLayer);

            loggingService.LogInfo(typeof(ChemiSemTileLayerManager),
                $"Reset: Deleting EDS data.",
                nameof(ResetTileLayer));
            edsDataStorageService.DeleteEdsData(tileLayer);
        }

        /// <summary>
        /// Reset tile layer event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments instance.</param>
        private void LayersManagerService_TileLayerReset(object? sender, TileLayerEventArgs e)
        {
            ResetTileLayer(e.TileLayer);
        }

        /// <summary>
        /// Resize tile layer event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments instance.</param>
        private void LayersManagerService_TileLayerResized(object? sender, TileLayerResizedEventArgs e)
        {
            // Resize events for layers of other plugins are ignored.
            if (!CanServe(e.TileLayer))
            {
                return;
            }

            UpdateIndicesForTileLayer(e);
        }

        /// <summary>
        /// Updates tile indices for tile layer.
        /// </summary>
        /// <param name="e">Event arguments for tile layer resize.</param>
        private void UpdateIndicesForTileLayer(TileLayerResizedEventArgs e)
        {
            var edsParameters = edsParametersProvider.GetEdsParameters(e.TileLayer);
            if (edsParameters == null || !edsParameters.PerformEdsAcquisition)
            {
                return;
            }
            // Nothing is stored on disk before acquisition, so no folders need renaming.
            if (!e.TileLayer.HasAcquiredTiles)
            {
                return;
            }
            // Signed differences: a layer grown by 2 columns gives +2, and one shrunk by 1 gives
            // -1.
            int columnsDifference = (int)(e.TileLayer.Columns - e.OldColumns);
            int rowsDifference = (int)(e.TileLayer.Rows - e.OldRows);
            int newTileX, newTileY;
            string path = edsDataStorageService.GetTileLayerEdsDataFolderPath(e.TileLayer);
            var tileDirectories = directoryWrap.GetDirectories(path);

            List<string> modifiedDirectories = new List<string>();
            // On growth or shrink at the left or top, every folder is first renamed with a "mod"
            // suffix so moves to new indices cannot collide with folders not yet moved.
            if (e.Left || e.Up)
                foreach (var directory in tileDirectories)
                {
                    var directoryModified = directory + "mod";
                    directoryWrap.Move(directory, directoryModified);
                    modifiedDirectories.Add(directoryModified);
                }

            // This iterates the original names; the renamed folders are reached by adding "mod"
            // again.
            foreach (var directory in tileDirectories)
            {
                var dirName = pathWrap.GetFileName(directory);
                // Folder names hold the row first, then the column, both 1-based; the parsing
                // below turns them into 0-based X and Y.
                var pattern = "Tile_(?<tileY>[\\d]+)_(?<tileX>[\\d]+)";
                var match = Regex.Match(dirName, pattern);
                if (match.Success)
                {
                    var tileX = int.Parse(match.Groups["tileX"].Value) - 1;
                    var tileY = int.Parse(match.Groups["tileY"].Value) - 1;
                    if (e.Left || e.Up)
                    {
                        // Only the axis that changed at the leading edge shifts: with Left and 2
                        // columns added, tile X 0 becomes 2.
                        newTileX = e.Left ? tileX + columnsDifference : tileX;
                        newTileY = e.Up ? tileY + rowsDifference : tileY;
                        var modifiedDirectory = directory + "mod";
                        // Tiles pushed past the left or top edge by a shrink are deleted along
                        // with their data.
                        if (newTileX < 0 || newTileY < 0)
                        {
                            directoryWrap.Delete(modifiedDirectory, true);
                        }
                        else
                        {
                            edsDataStorageService.MoveEdsData(e.TileLayer, modifiedDirectory, (uint)newTileX, (uint)newTileY);
                        }
                    }
                    else if (tileX >= e.TileLayer.Columns || tileY >= e.TileLayer.Rows)
                    {
                        // Existence is checked before deleting, so a folder that is already gone
                        // does not cause an error.
                        if (directoryWrap.Exists(directory))
                        {
                            directoryWrap.Delete(directory, true);
                        }
                    }
                }
            }
        }
    }
}
