/*
 * Runs a live tile set acquisition on the Phenom microscope for one tile layer. Setup checks the
 * microscope state, takes a layer lock and a system lock, and checks for an EDS detector when EDS
 * is requested. It rebuilds the channels only while no tile has been acquired, applies the layer's
 * scan rotation, and then hands over to the base setup. Each tile runs the step list from
 * GetOrderedListOfTileExecutionTypes, and tile start and finish are reported to the image data
 * service. Complete or Dispose must be called afterwards to release both locks.
 */
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using PhenomWorld.Net.Edx;
using Element = PhenomWorld.Net.Edx.Element;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileSetExecutions
{
    public class TileSetAcquisitionExecution : BaseTileSetJobExecution, IDisposable
    {
        private readonly IPhenomMicroscopeManager phenomMicroscopeManager;
        private readonly IImageDataService imageDataService;
        private readonly ISystemLockService systemLockService;
        private readonly ILayerLockService layerLockService;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IElementColorsService elementColorsService;
        /// <summary>
        /// Set by Setup and released by Complete or Dispose; stays null if Setup fails before
        /// taking the lock.
        /// </summary>
        private IDisposable systemLock;
        private IDisposable tileLayerLock;

        public TileSetAcquisitionExecution(
            IJob job,
            ITileLayer associatedTileLayer,
            IJobExecutionFactory jobExecutionFactory,
            IPhenomMicroscopeManager phenomMicroscopeManager,
            IImageDataService imageDataService,
            ISystemLockService systemLockService,
            ILayerLockService layerLockService,
            IMixedLoggingService loggingService,
            ITileOrderCalculator tileOrderCalculator,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            IElementColorsService elementColorsService)
            : base(job, associatedTileLayer, tileOrderCalculator, jobExecutionFactory, loggingService)
        {
            this.phenomMicroscopeManager = phenomMicroscopeManager;
            this.imageDataService = imageDataService;
            this.systemLockService = systemLockService;
            this.layerLockService = layerLockService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.elementColorsService = elementColorsService;
        }

        public override void Complete()
        {
            systemLock?.Dispose();
            tileLayerLock?.Dispose();
        }

        /// <summary>
        /// The order matters: locks are taken before the parameters are read and the channels or
        /// rotation are changed, and base.Setup runs last on the prepared layer.
        /// </summary>
        public override void Setup()
        {
            phenomMicroscopeManager.ThrowIfNotUnderSem();
            // Waits up to five seconds for exclusive use of this layer's lock entry, which is
            // looked up by the layer Guid.
            tileLayerLock = layerLockService[associatedTileLayer.Guid].WaitForLock(TimeSpan.FromSeconds(5));
            systemLock = systemLockService.Lock(associatedTileLayer);

            var parameters = tileLayerDataCache.GetParameters(associatedTileLayer);
            loggingService.LogTrace(typeof(TileSetAcquisitionExecution), "Tile set acuqisition job setup acq params:\r\n" + parameters.GetParametersLog());
            // Validation runs only when EDS is enabled, so a system without a detector can still
            // acquire plain images.
            if (parameters.EdsParameters.PerformEdsAcquisition)
            {
                if (!phenomMicroscopeManager.ValidateEdsDetectorPresent(out var validationException))
                {
                    // Wraps the validation exception with a readable message, so the job fails
                    // during setup instead of at the first EDS tile.
                    throw new JobExecutionException(validationException, true,
                        "EDS detector not available on the connected Phenom system");
                }
            }

            RefreshChannels();

            // Converts the layer's rotation through radians into the microscope's angle type, so
            // scans match the layer orientation.
            phenomMicroscopeManager.ScanRotationAngle = Rendario.Applications.Perseus.Base.Types.Angle.FromRadians(this.associatedTileLayer.ScanRotation.Radians);
            base.Setup();
        }

        /// <summary>
        /// Tiles that are queued, or were left in progress by an interrupted run, are acquired;
        /// already acquired tiles are skipped.
        /// </summary>
        protected override bool ShouldRunTile(ITile tile)
        {
            return tile.Queued || tile.InProgress;
        }

        protected override void TileStarted(ITile tile)
        {
            base.TileStarted(tile);
            imageDataService.TileStarted(associatedTileLayer.Guid, tile.Row, tile.Column);
            loggingService.LogInfo(typeof(TileSetAcquisitionExecution),
                $"Starting tile {tile.Row} x {tile.Column}");
        }

        protected override void TileFinished(ITile tile)
        {
            base.TileFinished(tile);
            imageDataService.TileFinished(associatedTileLayer.Guid, tile.Row, tile.Column);
            loggingService.LogInfo(typeof(TileSetAcquisitionExecution),
                $"Completing tile {tile.Row} x {tile.Column}");
        }

        /// <summary>
        /// Every tile runs these steps in this order. For example, with EDS enabled each tile runs
        /// seven steps, the last two being EDS acquisition and EDS processing.
        /// </summary>
        protected override List<TileExecution> GetOrderedListOfTileExecutionTypes()
        {
            var tileExecutions = new List<TileExecution>()
            {
                TileExecution.StageMove,
                TileExecution.Focus,
                TileExecution.ParametersSet,
                TileExecution.AutoFunctions,
                TileExecution.Acquisition
            };
            // The parameters are read again from the cache here, so the EDS steps follow the
            // parameters as they are when the list is built.
            if (tileLayerDataCache.GetParameters(associatedTileLayer).EdsParameters.PerformEdsAcquisition)
            {
                tileExecutions.Add(TileExecution.EdsAcquisition);
                tileExecutions.Add(TileExecution.EdsProcessing);
            }
            return tileExecutions;
        }

        private void RefreshChannels()
        {
            // Channels are rebuilt only for a layer with no acquired tiles, so existing image data
            // never loses the channels it was stored in.
            if (associatedTileLayer.HasAcquiredTiles == false)
            {
                var parameters = tileLayerDataCache.GetParameters(associatedTileLayer);

                associatedTileLayer.ClearChannels();

                // With HDR the layer stores 16-bit gray pixels, otherwise 8-bit; CreateBSEChannel
                // uses the matching value range.
                associatedTileLayer.PixelFormat = parameters.Hdr ? PixelFormats.Gray16 : PixelFormats.Gray8;

                CreateBSEChannel(parameters.Hdr);

                if (parameters.EdsParameters.PerformEdsAcquisition)
                {
                    foreach (var element in parameters.EdsParameters.Elements)
                    {
                        // Each stored element value is cast to the Edx Element enum, and its name
                        // becomes the channel display name.
                        Element elem = (Element)element;
                        var color = elementColorsService.GetColorForElement(elem, parameters);

                        CreateAndAddElementChannel(elem.ToString(), color, parameters.Hdr);
                    }

                    // Set only when element channels exist, so that they blend over the BSE
                    // channel.
                    associatedTileLayer.AdditiveOpacity = 0.5;
                }
            }
        }

        /// <summary>
        /// The channel range follows the bit depth: 0 to 255 for 8-bit and 0 to 65535 for 16-bit.
        /// </summary>
        private void CreateBSEChannel(bool is16Bit)
        {
            ushort min = 0;
            ushort max = 255;
            if (is16Bit) { min = 0; max = 65535; }
            var channel = associatedTileLayer.CreateChannel(min, max);

            // Named "BSE", the name the reprocessing execution uses to tell this channel apart
            // from the element channels.
            channel.DisplayName = "BSE";
            associatedTileLayer.AddChannel(channel);
        }

        private bool disposedValue;

        /// <summary>
        /// Standard dispose pattern. The locks are released only when disposing is true, and
        /// disposedValue makes later calls do nothing.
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
