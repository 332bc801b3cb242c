/*
 * Connects EDS acquisition to the SEM tile acquisition cycle through callbacks run before and
 * after a whole tile set and before and after each tile. The pre-acquisition callbacks look up the
 * tile layer and its EDS parameters and store them in fields. The post-acquisition callbacks read
 * those fields instead of looking them up again, so each post call relies on an earlier pre call.
 * Per tile, EDS either starts together with the BSE scan or runs its own electron scan with
 * temporary scan settings; the tile is then finished and processed. After the set, the layer is
 * either finished or queued for reprocessing when its normalization state must change.
 */
using System;
using System.Threading;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.SAL;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;
using Rendario.Types;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.Interfaces;
using BaseTypesConversions = Maps.Common.Extensions.BaseTypesConversions;
using Maps.Plugins.Interfaces.Services;
using Maps.Common.PerseusBase;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// All state between callbacks lives in the fields below, and each pre-acquisition call
    /// overwrites it, so one instance tracks only the most recently prepared tile layer.
    /// </summary>
    public class EdsAcquisitionActions : IExternalAcquisitionActions
    {
        private readonly IEdsStatisticsService edsStatisticsService;

        private readonly ISemManager semManager;
        private readonly IEdsParametersProvider edsParametersProvider;
        private readonly ILayersManagerService layersManagerService;
        private readonly IMixedLoggingService loggingService;

        private readonly IEdsAcquisitionService edsAcquisitionService;
        private readonly IEdsAcquisitionProcessingService edsAcquisitionProcessingService;
        private readonly ITileSetNormalizationDataService tileSetNormalizationDataService;
        private readonly IProcessingJobDirector processingJobDirector;
        private readonly IEdsDataStorageService edsDataStorageService;

        /// <summary>
        /// Set only by the pre-acquisition actions via GetTileLayerData; the post actions use the
        /// tileLayerGuid argument only in log text and act on whatever layer was stored here last.
        /// </summary>
        private ITileLayer currentTileLayer;
        private IEdsParameters currentEdsParameters;

        /// <summary>
        /// The token from the latest callback; PrepareEdsTileSetAcquisition and ProcessTile call
        /// ThrowIfCancellationRequested on it.
        /// </summary>
        private CancellationToken currentCancellationToken;

        public EdsAcquisitionActions(IEdsAcquisitionService edsAcquisitionService, IEdsAcquisitionProcessingService edsProcessingService, ISemManager semManager,
            IProcessingJobDirector processingJobDirector, IEdsDataStorageService edsDataStorageService, ITileSetNormalizationDataService tileSetNormalizationDataService,
            IEdsParametersProvider edsParametersProvider, ILayersManagerService layersManagerService, IMixedLoggingService loggingService, IEdsStatisticsService edsStatisticsService)
        {
            this.edsAcquisitionService = edsAcquisitionService;
            this.edsAcquisitionProcessingService = edsProcessingService;
            this.semManager = semManager;
            this.edsParametersProvider = edsParametersProvider;
            this.layersManagerService = layersManagerService;
            this.loggingService = loggingService;
            this.edsStatisticsService = edsStatisticsService;
            this.processingJobDirector = processingJobDirector;
            this.edsDataStorageService = edsDataStorageService;
            this.tileSetNormalizationDataService = tileSetNormalizationDataService;
        }

        #region IExternalAcquisitionActions Members

        /// <summary>
        /// Returns the plugin ID.
        /// </summary>
        public Guid Id => PluginGuidsHolder.EdsTileAcqusitionGuid;

        /// <summary>
        /// Check if post image action should be performed for tile set with specified guid.
        /// </summary>
        /// <param name="tileLayerGuid">Tileset Guid to of the tileset to be checked.</param>
        /// <returns><see langword="True"/>, if post action for tile set should be performed, <see langword="false"/> otherwise</returns>
        public bool ForTileSet(Guid tileLayerGuid)
        {
            // The layer itself is discarded; only the parameters decide the answer, and null
            // parameters yield false.
            GetTileLayerData(tileLayerGuid, out var _, out var edsParameters);
            return ShouldPerformEdsAcquisition(edsParameters);
        }

        public event EventHandler<double> ProgressChanged;

        /// <summary>
        /// Raised by OnCurrentActivityDescriptionChanged, which also logs the same text at info
        /// level.
        /// </summary>
        public event EventHandler<string> CurrentActivityDescriptionChanged;

        /// <summary>
        /// Executed by SEM plugin before tile acquisition.
        /// </summary>
        /// <param name="tileLayerGuid">Tile layer guid</param>
        /// <param name="cancellationToken">Token checked for cancellation requests.</param>
        public void PerformTileSetPreAcquisitionAction(Guid tileLayerGuid, CancellationToken cancellationToken)
        {
            currentCancellationToken = cancellationToken;
            // Cancelling the token then calls OnCancel, which cancels the EDS service acquisition;
            // if the token is already cancelled, .NET runs the callback at once during Register.
            cancellationToken.Register(OnCancel);

            // Overwrites the stored layer and parameters that both post-acquisition actions depend
            // on.
            GetTileLayerData(tileLayerGuid, out currentTileLayer, out currentEdsParameters);

            // Without parameters, or with EDS switched off, nothing is prepared; the later post
            // calls see the same stored values and also return early.
            if (currentEdsParameters == null || !currentEdsParameters.PerformEdsAcquisition)
            {
                loggingService.LogWarning(typeof(EdsAcquisitionActions),
                    $"No EDS setup for tile layer {tileLayerGuid}.\r\n EDS parameters:\r\n{currentEdsParameters?.GetParametersLog() ?? "N/A"}");
                return;
            }

            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"Tile EDS setup params:\r\n{currentEdsParameters?.GetParametersLog() ?? "N/A"}");

            PrepareEdsTileSetAcquisition(currentTileLayer, currentEdsParameters);
        }

        /// <summary>
        /// Executed by SEM plugin after SEM tile set acquisition.
        /// </summary>
        /// <param name="tileLayerGuid">Tile layer guid</param>
        /// <param name="semAcquisitionResult">Acquisition result</param>
        /// <param name="cancellationToken">Token which indicates cancellation request.</param>
        public void PerformTileSetPostAcquisitionAction(Guid tileLayerGuid, SemAcquisitionResult semAcquisitionResult,
            CancellationToken cancellationToken)
        {
            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"Perform tile set post action for SEM result = {semAcquisitionResult}");

            // Checks the values stored by the last pre call, not parameters looked up for
            // tileLayerGuid.
            if (currentEdsParameters == null || !currentEdsParameters.PerformEdsAcquisition)
            {
                loggingService.LogWarning(typeof(EdsAcquisitionActions),
                    $"No EDS setup for tile layer {tileLayerGuid}.\r\n EDS parameters:\r\n{currentEdsParameters?.GetParametersLog() ?? "N/A"}");
                return;
            }

            currentCancellationToken = cancellationToken;

            // Short-circuit order matters: reprocessing is considered only when SEM finished and
            // every tile is acquired, and FinishTileLayerProcessing runs only when no reprocessing
            // job was queued. Example: Finished, all tiles acquired, NormalizeMaps on gives a
            // queued reprocessing job and no finish call; any other SEM result gives neither.
            if (semAcquisitionResult == SemAcquisitionResult.Finished && currentTileLayer.AllTilesAreAcquired &&
                !StartReProcessingIfNeeded(currentTileLayer, currentEdsParameters))
            {
                edsAcquisitionProcessingService.FinishTileLayerProcessing(currentTileLayer, currentEdsParameters);
            }
        }

        /// <summary>
        /// Resolves the layer and parameters again for each tile, so the per-tile post action uses
        /// the values stored for the current tile's layer.
        /// </summary>
        public void PerformTilePreAcquisitionAction(Guid tileLayerGuid, int column, int row,
            CancellationToken cancellationToken)
        {
            currentCancellationToken = cancellationToken;
            cancellationToken.Register(OnCancel);

            GetTileLayerData(tileLayerGuid, out currentTileLayer, out currentEdsParameters);

            if (currentEdsParameters == null || !currentEdsParameters.PerformEdsAcquisition)
            {
                loggingService.LogWarning(typeof(EdsAcquisitionActions),
                    $"No EDS setup for tile layer {tileLayerGuid}.\r\n EDS parameters:\r\n{currentEdsParameters?.GetParametersLog() ?? "N/A"}");
                return;
            }

            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"Tile EDS setup params:\r\n{currentEdsParameters?.GetParametersLog() ?? "N/A"}");

            try
            {
                // Tiles is indexed column first, then row; failures inside this try, including bad
                // indexes, reach the caller as EdsAcquisitionException.
                var currentTile = currentTileLayer.Tiles[column, row];

                // In combined mode EDS starts here so it records during the BSE tile scan;
                // otherwise it starts later in ScanAndFinishEdsAcquisition.
                if (currentEdsParameters.CombineWithBseAcquisition)
                {
                    loggingService.LogTrace(typeof(EdsAcquisitionActions),
                        $"EDS acqusisition {currentTileLayer.IdentifyTileLayerAndTile(currentTile)}: Starting EDS acquisition.");
                    edsAcquisitionService.StartEdsAcquisition(currentTileLayer, currentTile);
                }
            }
            catch (Exception e)
            {
                throw new EdsAcquisitionException(e);
            }
        }

        public void PerformTilePostAcquisitionAction(Guid tileLayerGuid, int column, int row,
             SemAcquisitionResult semAcquisitionResult, CancellationToken cancellationToken)
        {
            if (currentEdsParameters == null || !currentEdsParameters.PerformEdsAcquisition)
            {
                loggingService.LogWarning(typeof(EdsAcquisitionActions),
                    $"No EDS setup for tile layer {tileLayerGuid}.\r\n EDS parameters:\r\n{currentEdsParameters?.GetParametersLog() ?? "N/A"}");
                return;
            }

            currentCancellationToken = cancellationToken;

            // Lies outside the try, so an indexing failure here propagates unwrapped and the tile
            // flags are not reset.
            var currentTile = currentTileLayer.Tiles[column, row];

            try
            {
                if (semAcquisitionResult == SemAcquisitionResult.Finished)
                {
                    // The tile's EDS data folder is created before either finishing path writes
                    // data.
                    edsDataStorageService.CreateTileEdsDataFolder(currentTileLayer, currentTile);

                    // A separate EDS scan is needed only when EDS did not already run alongside
                    // the BSE scan started in the pre action.
                    if (!currentEdsParameters.CombineWithBseAcquisition)
                    {
                        ScanAndFinishEdsAcquisition(currentTileLayer, currentTile, currentEdsParameters);
                    }
                    else
                    {
                        FinishEdsAcquisition(currentTileLayer, currentTile, currentEdsParameters);
                    }

                    // ProcessTile first checks the token, so a cancellation here throws and is
                    // handled by the catch below like any other failure.
                    ProcessTile(currentTileLayer, currentTile, currentEdsParameters);
                }
                else
                {
                    loggingService.LogInfo(typeof(EdsAcquisitionActions),
                        $"EDS cancelled due to BSE acquisition result = {semAcquisitionResult}.");

                    // Any result other than Finished cancels the EDS acquisition, including one
                    // started in combined mode by the pre action.
                    OnCancel();
                }
            }
            catch (Exception e)
            {
                // On any failure the tile is marked not acquired and queued again before the
                // exception is wrapped and rethrown.
                currentTile.Acquired = false;
                currentTile.Queued = true;
                throw new EdsAcquisitionException(e);
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// EDS tile set acquisition is prepared by an EDS edsAcquisitionService.
        /// </summary>
        /// <param name="tileLayer">Selected tile set layer.</param>
        /// <param name="edsParameters">Selected EDS parameters.</param>
        private void PrepareEdsTileSetAcquisition(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            // Throws OperationCanceledException before any preparation; nothing here catches it.
            currentCancellationToken.ThrowIfCancellationRequested();

            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"EDS acqusisition {tileLayer.IdentifyTileLayerAndTile()}: Preparing EDS acquisition.");

            OnCurrentActivityDescriptionChanged("Preparing EDS acquisiiton...");

            // Processing is prepared first, then statistics estimation is prepared for the same
            // layer and parameters.
            edsAcquisitionProcessingService.PrepareTileLayerProcessing(tileLayer, edsParameters);

            edsStatisticsService.PrepareForEstimations(tileLayer, edsParameters);
        }

        /// <summary>
        /// Returns true only when a reprocessing job was queued; the tile-set post action then
        /// skips FinishTileLayerProcessing.
        /// </summary>
        private bool StartReProcessingIfNeeded(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            DetermineNormalizationRequired(tileLayer, edsParameters, out var normalizationAction);

            if (normalizationAction != NormalizationAction.None)
            {
                loggingService.LogTrace(typeof(EdsAcquisitionActions),
                    $"EDS acqusisition {tileLayer.IdentifyTileLayerAndTile()}: Starting reprocessing.");

                // Only Normalize resets the stored normalization state; Denormalize queues
                // reprocessing without a reset.
                if (normalizationAction == NormalizationAction.Normalize)
                {
                    tileSetNormalizationDataService.ResetNormalizationState(tileLayer);
                }

                // The job FindJob returns for this layer, if still queued and startable, is
                // removed so the new job below replaces it rather than joining it.
                var edsReprocessingJob = processingJobDirector.FindJob<IEdsReprocessingJob>(job =>
                    job.Contains(tileLayer.Guid) && job.JobState == JobState.Queued && job.CanBeStarted);
                if (edsReprocessingJob != null)
                {
                    processingJobDirector.DequeueJob(edsReprocessingJob);
                }

                processingJobDirector.QueueJob(new EdsReprocessingJob(tileLayer));

                return true;
            }

            return false;
        }

        /// <summary>
        /// NormalizeMaps on gives Normalize without looking at tiles. Otherwise the first acquired
        /// tile that is already normalized gives Denormalize, and no such tile gives None. Example:
        /// NormalizeMaps off, nine tiles, one acquired and normalized, gives Denormalize.
        /// </summary>
        private void DetermineNormalizationRequired(ITileLayer tileLayer, IEdsParameters edsParameters,
            out NormalizationAction normalizationAction)
        {
            if (edsParameters.GetAcquisitionEdsAnalysisParameters().NormalizeMaps)
            {
                normalizationAction = NormalizationAction.Normalize;

                return;
            }

            var tileSetNormalizationData = tileSetNormalizationDataService.GetTilSetNormalizationData(tileLayer);
            foreach (var tile in tileLayer.Tiles)
            {
                if (tile.Acquired && tileSetNormalizationData.IsNormalized(tile))
                {
                    normalizationAction = NormalizationAction.Denormalize;

                    return;
                }
            }

            normalizationAction = NormalizationAction.None;
        }

        private void OnCancel()
        {
            // Registered as the token callback and also called directly when a tile's SEM result
            // is not Finished.
            edsAcquisitionService.CancelAcquisition();
        }

        private void ScanAndFinishEdsAcquisition(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters)
        {
            OnCurrentActivityDescriptionChanged("Acquiring EDS data...");

            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"EDS acqusisition {tileLayer.IdentifyTileLayerAndTile(tile)}: ScanAndFinishEdsAcquisition for tile.");

            // A clone of the current settings is kept so the finally block can restore them even
            // if the scan or EDS calls throw.
            var originalScanSettings =
                semManager.Imaging.GetCurrentScanSettings(BeamType.Electron).Clone() as ScanSettings;

            try
            {
                loggingService.LogTrace(typeof(EdsAcquisitionActions),
                    $"EDS acqusisition {tileLayer.IdentifyTileLayerAndTile(tile)}: Starting EDS acquisition.");

                // A second clone is changed, leaving the saved original untouched.
                var scanSettings = (ScanSettings)semManager.Imaging.GetCurrentScanSettings(BeamType.Electron).Clone();

                // Resolution comes from the EDS parameters for the tile's pixel width and height
                // and is converted to the SAL type; dwell is taken in seconds.
                scanSettings.ScanResolution = BaseTypesConversions.ToSal(edsParameters.GetScanResolution(tileLayer.TilePixelWidth, tileLayer.TilePixelHeight));
                scanSettings.DwellTime = new Dwell(edsParameters.DwellTimeInSeconds, TimeUnit.Seconds);

                semManager.Imaging.SetCurrentScanSettings(BeamType.Electron, scanSettings);

                // EDS recording is started before the SEM grab so it covers the scan that
                // GrabImage drives.
                edsAcquisitionService.StartEdsAcquisition(tileLayer, tile);

                loggingService.LogTrace(typeof(EdsAcquisitionActions), "EDS acqusisition: SEM scan start.");

                // Grabs NumberOfFrames frames at the EDS resolution and dwell;
                // FinishEdsAcquisition runs after this call returns.
                semManager.Imaging.GrabImage(BeamType.Electron, scanSettings.ScanResolution,
                    (Dwell)scanSettings.DwellTime, edsParameters.NumberOfFrames);

                loggingService.LogTrace(typeof(EdsAcquisitionActions), "EDS acqusisition: SEM scan done.");

                FinishEdsAcquisition(tileLayer, tile, edsParameters);
            }
            finally
            {
                // Restores the electron scan settings that were active before this EDS scan.
                semManager.Imaging.SetCurrentScanSettings(BeamType.Electron, originalScanSettings);
            }
        }

        private void FinishEdsAcquisition(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters)
        {
            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"EDS acqusisition {tileLayer.IdentifyTileLayerAndTile(tile)}: Finishing EDS acquisition.");

            // Shared end step for both the combined and the separate-scan paths.
            edsAcquisitionService.FinishEdsAcquisition(tileLayer, tile);
        }

        private void ProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters)
        {
            // Stops before processing if cancellation was requested after the data was acquired.
            currentCancellationToken.ThrowIfCancellationRequested();
            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"EDS acqusisition {tileLayer.IdentifyTileLayerAndTile(tile)}: Processing EDS data.");

            OnCurrentActivityDescriptionChanged("Processing EDS data...");

            edsAcquisitionProcessingService.ProcessTile(tileLayer, tile, edsParameters);
        }

        private void OnCurrentActivityDescriptionChanged(string activityDescription)
        {
            loggingService.LogInfo(typeof(EdsAcquisitionActions), activityDescription);
            CurrentActivityDescriptionChanged?.Invoke(this, activityDescription);
        }
        /// <summary>
        /// Raises ProgressChanged with the given value when any handler is attached.
        /// </summary>
        private void OnProgressChanged(double progress)
        {
            ProgressChanged?.Invoke(this, progress);
        }

        private void GetTileLayerData(Guid tileLayerGuid, out ITileLayer tileLayerResult, out IEdsParameters edsParametersResult)
        {
            // The `as` cast gives null for a missing layer or one that is not an ITileLayer, and
            // that null is still passed to the parameters provider.
            tileLayerResult = layersManagerService.FindLayer(tileLayerGuid) as ITileLayer;
            edsParametersResult = edsParametersProvider.GetEdsParameters(tileLayerResult);
        }

        /// <summary>
        /// Checks if tile layer has acquisition for EDS.
        /// </summary>
        /// <param name="edsParameters"> EDS parameters of the tile layer. </param>
        /// <returns> <see langword="true"/> if EDS acquisition should be performed. <see langword="false"/> otherwise </returns>
        private bool ShouldPerformEdsAcquisition(IEdsParameters edsParameters)
        {
            loggingService.LogTrace(typeof(EdsAcquisitionActions),
                $"Checking if EDS acquisition should be performed: {edsParameters?.PerformEdsAcquisition.ToString() ?? "N/A"}");

            // Comparing with true maps null parameters to false instead of throwing.
            return edsParameters?.PerformEdsAcquisition == true;
        }

        #endregion
    }
}
