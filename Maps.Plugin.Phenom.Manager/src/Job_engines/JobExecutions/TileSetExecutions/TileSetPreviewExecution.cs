/*
 * Runs a preview pass over a chosen subset of a layer's tiles on the microscope. Setup checks the
 * microscope state, resets the finished-tile count, takes a layer lock and a system lock, logs the
 * parameters and applies the scan rotation before the base setup. Only tiles listed by the preview
 * job run, each going through stage move, focus, parameter set and tile preview. Progress is the
 * number of finished tiles divided by the number of listed tiles, and Complete or Dispose releases
 * the locks.
 */
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileSetExecutions
{
    public class TileSetPreviewExecution : BaseTileSetJobExecution, IDisposable
    {
        private readonly IPhenomMicroscopeManager phenomMicroscopeManager;
        private readonly ISystemLockService systemLockService;
        private readonly ILayerLockService layerLockService;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;

        private readonly IPhenomPreviewTilesJob phenomPreviewTilesJob;
        private IDisposable systemLock;
        private IDisposable tileLayerLock;

        /// <summary>
        /// Tiles finished since the last Setup; it is the numerator of the progress.
        /// </summary>
        private int numberOfFinishedTiles;

        public TileSetPreviewExecution(
            IJob job,
            ITileLayer associatedTileLayer,
            IJobExecutionFactory jobExecutionFactory,
            IPhenomMicroscopeManager phenomMicroscopeManager,
            ISystemLockService systemLockService,
            ILayerLockService layerLockService,
            IMixedLoggingService loggingService,
            ITileOrderCalculator tileOrderCalculator,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache)
            : base(job, associatedTileLayer, tileOrderCalculator, jobExecutionFactory, loggingService)
        {
            this.phenomMicroscopeManager = phenomMicroscopeManager;
            this.systemLockService = systemLockService;
            this.layerLockService = layerLockService;
            this.tileLayerDataCache = tileLayerDataCache;
            // The job must implement IPhenomPreviewTilesJob; any other job type makes the
            // constructor throw InvalidCastException.
            phenomPreviewTilesJob = (IPhenomPreviewTilesJob)job;
        }

        public override void Complete()
        {
            systemLock?.Dispose();
            tileLayerLock?.Dispose();
        }

        public override void Setup()
        {
            phenomMicroscopeManager.ThrowIfNotUnderSem();
            // Reset here so that running Setup again starts the progress from zero.
            numberOfFinishedTiles = 0;

            // Waits up to five seconds for this layer's lock, then locks the system, both before
            // any microscope settings change.
            tileLayerLock = layerLockService[associatedTileLayer.Guid].WaitForLock(TimeSpan.FromSeconds(5));
            systemLock = systemLockService.Lock(associatedTileLayer);

            var parameters = tileLayerDataCache.GetParameters(associatedTileLayer);
            loggingService.LogTrace(typeof(TileSetAcquisitionExecution), "Tile set preview job setup acq params:\r\n" + parameters.GetParametersLog());

            phenomMicroscopeManager.ScanRotationAngle = Rendario.Applications.Perseus.Base.Types.Angle.FromRadians(this.associatedTileLayer.ScanRotation.Radians);
            base.Setup();
        }

        /// <summary>
        /// The tile's own state is not checked; the job's list alone decides which tiles run.
        /// </summary>
        protected override bool ShouldRunTile(ITile tile)
        {
            return phenomPreviewTilesJob.Tiles.Contains(tile);
        }

        protected override void TileStarted(ITile tile)
        {
            base.TileStarted(tile);
            loggingService.LogInfo(typeof(TileSetPreviewExecution),
                $"Starting tile preview {tile.Row} x {tile.Column}");
        }

        /// <summary>
        /// The counter is raised after the base handling, so the next progress update includes this
        /// tile.
        /// </summary>
        protected override void TileFinished(ITile tile)
        {
            base.TileFinished(tile);
            numberOfFinishedTiles++;

            loggingService.LogInfo(typeof(TileSetPreviewExecution),
                $"Completing tile preview {tile.Row} x {tile.Column}");
        }

        /// <summary>
        /// There is no acquisition or EDS step; TilePreview replaces them, and the step order is
        /// the same for every tile.
        /// </summary>
        protected override List<TileExecution> GetOrderedListOfTileExecutionTypes()
        {
            var tileExecutions = new List<TileExecution>()
            {
                TileExecution.StageMove,
                TileExecution.Focus,
                TileExecution.ParametersSet,
                TileExecution.TilePreview,
            };
            return tileExecutions;
        }

        /// <summary>
        /// tilesCount is a double, so the division is done in floating point. For example, 1 of 4
        /// tiles finished gives 0.25 instead of integer 0.
        /// </summary>
        protected override void CalculateAndUpdateProgress()
        {
            double tilesCount = phenomPreviewTilesJob.Tiles.Count();
            ChangeProgress(numberOfFinishedTiles / tilesCount);
        }

        private bool disposedValue;

        /// <summary>
        /// The locks are released only when disposing is true; disposedValue makes repeated calls
        /// do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            if (!disposedValue)
            {
                if (disposing)
                {
                    systemLock?.Dispose();
                    tileLayerLock?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
