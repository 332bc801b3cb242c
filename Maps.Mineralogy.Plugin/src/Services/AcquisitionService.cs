/*
 * Acquires X-rays for one tile of a tile layer and turns the quantified results into per-element
 * images, returned as a dictionary keyed by element. Acquire reads the plugin settings and the
 * tile set parameters, validates the configuration, and blocks until brukerConnectionService
 * reports a connection. It then prepares the detector hardware, builds scan maps from the BSE
 * image and passes them to ProcessXRayAcquisition. That method runs a basic pass, then a long
 * count pass when the recipe asks for one, waits for the processor to finish and creates the
 * images. The detector preparation object is created on the first call and reused, and both passes
 * read its CachedXRayHeaderInfo, so preparation has to run before any acquisition.
 * SumParticlesCount carries over between calls and is reset to zero only while the tile set has no
 * acquired tiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Acquisition;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Element = Maps.Mineralogy.Plugin.Common.Element;

namespace Maps.Mineralogy.Plugin.Services
{
    /// <summary>
    /// Provides methods and properties to handle acquisition of new tileset
    /// </summary>
    public class AcquisitionService : IAcquisitionService
    {
        private readonly IBrukerConnectionService brukerConnectionService;
        private readonly IImageCreationService imageCreationService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IXRayAcquisitionFactory xRayAcquisitionFactory;
        private readonly IXRayProcessorFactory xRayProcessorFactory;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;
        private readonly IBrukerDetectorPreparationFactory brukerDetectorPreparationFactory;
        private readonly IScanMapFactory scanMapFactory;
        private readonly ISystemConfigurationValidation systemConfigurationValidation;
        private readonly IXRayAcquisitionProgressTrackerFactory xRayAcquisitionProgressTrackerFactory;
        private readonly IImageProperties imageProperties;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;

        /// <summary>
        /// Null until the first PrepareBrukerHardwareForAcquisition call, then kept for the life of
        /// this service. ProcessXRayAcquisition, RunBasicAcquisition and
        /// PerformLongCountAcquisitionIfNeeded all dereference it, so they depend on
        /// PrepareForAcquisition having run earlier in the same Acquire call.
        /// </summary>
        private IBrukerDetectorPreparation brukerDetectorPreparation;

        /// <summary>
        /// The sum particles count of the last acquisition.
        /// </summary>
        public int SumParticlesCount { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionService"/> class.
        /// </summary>
        /// <param name="brukerConnectionService">The bruker connection service.</param>
        /// <param name="imageCreationService">The image creation service.</param>
        /// <param name="mineralogyPluginSettingsService">The mineralogy plugin settings service.</param>
        /// <param name="mineralogyLoggingService">The mineralogy logging service.</param>
        /// <param name="xRayAcquisitionFactory">The x ray acquisition factory.</param>
        /// <param name="xRayProcessorFactory">The x ray processor factory.</param>
        /// <param name="meltetraDatabaseService">The MELTETRA database service.</param>
        /// <param name="brukerDetectorPreparationFactory">The bruker detector preparation factory.</param>
        /// <param name="scanMapFactory">The scan map factory.</param>
        /// <param name="systemConfigurationValidation">The system configuration validation.</param>
        /// <param name="xRayAcquisitionProgressTrackerFactory">The x ray acquisition progress tracker factory.</param>
        /// <param name="imageProperties">The image properties.</param>
        /// <param name="mineralogyLayerDataService">The mineralogy layer data service.</param>
        public AcquisitionService(
            IBrukerConnectionService brukerConnectionService,
            IImageCreationService imageCreationService,
            IMineralogyPluginSettingsService mineralogyPluginSettingsService,
            IMineralogyLoggingService mineralogyLoggingService,
            IXRayAcquisitionFactory xRayAcquisitionFactory,
            IXRayProcessorFactory xRayProcessorFactory,
            IMeltetraDatabaseService meltetraDatabaseService,
            IBrukerDetectorPreparationFactory brukerDetectorPreparationFactory,
            IScanMapFactory scanMapFactory,
            ISystemConfigurationValidation systemConfigurationValidation,
            IXRayAcquisitionProgressTrackerFactory xRayAcquisitionProgressTrackerFactory,
            IImageProperties imageProperties,
            IMineralogyLayerDataService mineralogyLayerDataService)
        {
            this.brukerConnectionService = brukerConnectionService;
            this.imageCreationService = imageCreationService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.xRayAcquisitionFactory = xRayAcquisitionFactory;
            this.xRayProcessorFactory = xRayProcessorFactory;
            this.meltetraDatabaseService = meltetraDatabaseService;
            this.brukerDetectorPreparationFactory = brukerDetectorPreparationFactory;
            this.scanMapFactory = scanMapFactory;
            this.systemConfigurationValidation = systemConfigurationValidation;
            this.xRayAcquisitionProgressTrackerFactory = xRayAcquisitionProgressTrackerFactory;
            this.imageProperties = imageProperties;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
        }


        /// <summary>
        /// Returns the dictionary produced by imageCreationService.CreateImages, or an empty
        /// dictionary when no scan maps are produced. The configuration check and the connection
        /// wait run before the try block, so their exceptions reach the caller unwrapped. Any other
        /// failure inside the try, except cancellation, is logged and rethrown as a new Exception.
        /// </summary>
        public Dictionary<Element, string> Acquire(
            ITileLayer tileSet,
            ISemSpecificSettings semSpecificSettings,
            CancellationToken cancellationToken,
            Action<string> onStatusChanged)
        {
            var brukerDetectorType = this.mineralogyPluginSettingsService.Settings.BrukerDetectorType;
            var maximumBatchSize =
                this.mineralogyPluginSettingsService.Settings.XrayBatchSize;

            IMineralogyTileSetParameters mineralogyTileSetParameters = this.mineralogyLayerDataService
                .GetOrCreateParameters(tileSet);
            var edsDwellTimeInMs = mineralogyTileSetParameters.AcquisitionParameters.EDSDwellInMs;
            var renderElements = mineralogyTileSetParameters.ProcessingParameters.RenderElements;
            var recipeName = mineralogyTileSetParameters.ProcessingParameters.NanominRecipe;
            // Null when the threshold is disabled. For example, enabled with a threshold of 500
            // gives 500, and disabled gives null, which later makes the particle comparison false,
            // so no tiles are dequeued.
            int? terminateParticlesCount = mineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThresholdEnabled
                ? (int?)mineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThreshold
                : null;

            string systemType = semSpecificSettings.SystemType;
            double highVoltageInKV = semSpecificSettings.HighVoltageInKv;
            int tileX = semSpecificSettings.TileX;
            int tileY = semSpecificSettings.TileY;
            string bseImageFile = semSpecificSettings.BseImageFile;
            // Used only to derive the pixel pitch from the BSE image width.
            Length tileHfw = tileSet.TileHfw.ToBaseType();

            // Runs before the connection wait, so an invalid system type, detector type or voltage
            // fails at once instead of after waiting for the hardware.
            this.systemConfigurationValidation.ValidateAcquisitionParametersBandAid(
                systemType,
                brukerDetectorType,
                highVoltageInKV);

            // Wait for connection if not connected
            this.WaitForBrukerConnection(cancellationToken);
            try
            {
                // The caller's token is handed to the connection service before any hardware
                // preparation or acquisition starts.
                this.brukerConnectionService.CancellationToken = cancellationToken;

                this.mineralogyLoggingService.Info($"Begin dataset acquisition at ({tileX}, {tileY})");

                // Reset all tile acquisition information if new tileset is being scanned
                this.PrepareForAcquisition(tileSet, semSpecificSettings, cancellationToken, onStatusChanged);

                // Get scan locations for each tile
                var imageSize = imageProperties.GetImageSize(bseImageFile); // in pixels
                // The horizontal field width is divided by the image width in pixels. For example,
                // a 500 µm field over a 1000-pixel-wide image gives 0.5 µm per pixel.
                var imagePixelPitch = tileHfw.Micrometers / imageSize.Width; // in micrometers
                var scanMaps =
                    this.scanMapFactory.Create(tileSet, bseImageFile, imagePixelPitch, cancellationToken);
                // No locations to scan: the method returns before any scan map is started or any
                // X-ray processor is created. The hardware preparation above has already run.
                if (scanMaps.Count == 0)
                {
                    return new Dictionary<Element, string>();
                }

                onStatusChanged.Invoke("Calculating locations to scan...");
                // Each scan map is started with the same token before acquisition begins.
                scanMaps.ForEach((sm) => sm.Start(cancellationToken));

                // Request Bruker to start acquiring x rays for the scan locations for each tile
                return this.ProcessXRayAcquisition(
                    tileSet,
                    scanMaps,
                    maximumBatchSize,
                    edsDwellTimeInMs,
                    renderElements,
                    recipeName,
                    semSpecificSettings,
                    cancellationToken,
                    onStatusChanged,
                    terminateParticlesCount);
            }
            catch (OperationCanceledException)
            {
                // Rethrown unchanged so that the general handler below neither wraps nor logs a
                // user cancellation as an error.
                throw;
            }
            catch (Exception e)
            {
                // For an inner message "Timeout", errMsg becomes a newline, "Error during bruker
                // acquisition process.", another newline and "Timeout". The original exception is
                // kept as InnerException of the rethrown one.
                string errMsg = Environment.NewLine + "Error during bruker acquisition process.";
                if (!string.IsNullOrEmpty(e.Message))
                {
                    errMsg += $"{Environment.NewLine}{e.Message}";
                }

                this.mineralogyLoggingService.Error(errMsg, e);
                throw new Exception(errMsg, e);
            }
        }

        /// <summary>
        /// Returns immediately if already connected. Otherwise it sleeps one second before each
        /// check of the token, so a cancellation can take up to a second to be noticed, and it logs
        /// one line per loop.
        /// </summary>
        private void WaitForBrukerConnection(CancellationToken cancellationToken)
        {
            while (!this.brukerConnectionService.IsConnected)
            {
                Thread.Sleep(1000);
                cancellationToken.ThrowIfCancellationRequested();
                this.mineralogyLoggingService.Info("Waiting for bruker service connection...");
            }
        }

        private void PrepareForAcquisition(
            ITileLayer tileSet,
            ISemSpecificSettings semSpecificSettings,
            CancellationToken cancellationToken,
            Action<string> onStatusChanged)
        {
            // Reset all tile acquisition information if new tileset is being scanned
            if (!tileSet.HasAcquiredTiles)
            {
                // Runs only for a tile set with no acquired tiles yet, together with the particle
                // count reset below. Later tiles of the same set keep the running count.
                meltetraDatabaseService.TakeMELTETRASnapShot();

                this.SumParticlesCount = 0;
            }

            // always run this, as leica can detect stage movement and reset bruker optimization
            onStatusChanged.Invoke("Preparing hardware for EDS capture");
            // Unlike the reset above, hardware preparation runs on every call, whether or not the
            // tile set already has acquired tiles.
            PrepareBrukerHardwareForAcquisition(semSpecificSettings.BseImageFile, cancellationToken);
        }

        /// <summary>
        /// Clears Queued on every tile that is not yet acquired and leaves acquired tiles
        /// untouched. Iterating over a ToList copy keeps the loop independent of the live Tiles
        /// collection.
        /// </summary>
        private static void DequeueRemainingTiles(ITileLayer tileSet)
        {
            foreach (var tile in tileSet.Tiles.ToList())
            {
                if (!tile.Acquired)
                {
                    tile.Queued = false;
                }
            }
        }

        private void PrepareBrukerHardwareForAcquisition(string bseImageFile, CancellationToken cancellationToken)
        {
            if (this.brukerDetectorPreparation == null)
            {
                // Created once and reused on later calls, so its cached header info persists
                // across tiles.
                this.brukerDetectorPreparation = this.brukerDetectorPreparationFactory.Create();
            }

            // Runs on every call with the current tile's BSE image.
            this.brukerDetectorPreparation.Run(bseImageFile, cancellationToken);
        }

        /// <summary>
        /// The processor is built with the cached header info from the preparation step and is
        /// disposed by the using block on success, cancellation or error. The steps are: start
        /// processing, run the basic pass, run the optional long count pass, mark batches queued,
        /// read the particle count, wait for the end, then create the images.
        /// </summary>
        private Dictionary<Element, string> ProcessXRayAcquisition(
            ITileLayer tileSet,
            List<IScanMap> scanMaps,
            int maximumBatchSize,
            double edsDwellTimeInMs,
            List<Element> renderElements,
            string recipeName,
            ISemSpecificSettings semSpecificSettings,
            CancellationToken cancellationToken,
            Action<string> onStatusChanged,
            int? terminateParticlesCount)
        {
            using (var xRayProcessor = this.xRayProcessorFactory.Create(
                tileSet,
                this.brukerDetectorPreparation.CachedXRayHeaderInfo,
                scanMaps,
                semSpecificSettings,
                onStatusChanged))
            {
                try
                {
                    // Processing is started before any batch is acquired. RunBasicAcquisition
                    // later waits for the processor's Initialized flag.
                    xRayProcessor.StartProcessing(cancellationToken);

                    // Perform basic acquisition
                    this.RunBasicAcquisition(
                        scanMaps,
                        maximumBatchSize,
                        xRayProcessor,
                        cancellationToken,
                        onStatusChanged);

                    // Check if we need to perform acquisition long count part
                    this.PerformLongCountAcquisitionIfNeeded(
                        edsDwellTimeInMs,
                        recipeName,
                        xRayProcessor,
                        maximumBatchSize,
                        cancellationToken,
                        onStatusChanged);

                    // Set only after both passes have run, and before the wait for the end of
                    // processing.
                    xRayProcessor.AllBatchesAreQueued = true;

                    // Overwrites the count with the processor's total rather than adding to it.
                    this.SumParticlesCount = xRayProcessor.GetParticlesWithoutBoundaries();

                    // With a nullable threshold the lifted comparison is false when the threshold
                    // is null. For example, with a threshold of 500 and a count of 612, tiles not
                    // yet acquired lose their Queued flag, while the current tile still finishes
                    // processing.
                    if (this.SumParticlesCount > terminateParticlesCount)
                    {
                        DequeueRemainingTiles(tileSet);
                    }

                    // WaitForProcessingEnd returns the processor's failure instead of throwing it.
                    // Rethrowing it below sends it through the general catch, which logs it and
                    // stops the processor.
                    Exception exception = xRayProcessor.WaitForProcessingEnd();
                    xRayProcessor.StopNotifyingProgress();

                    if (exception != null)
                    {
                        throw exception;
                    }

                    // Process the results to determine image per element
                    this.mineralogyLoggingService.Info("Generating Element Images...");
                    onStatusChanged.Invoke("Generating Element Images...");

                    // Images are built only for renderElements, from the processor's
                    // quantification results and the current tile's coordinates and BSE image.
                    return this.imageCreationService.CreateImages(
                        xRayProcessor.QuantificationResults,
                        semSpecificSettings.TileX,
                        semSpecificSettings.TileY,
                        semSpecificSettings.BseImageFile,
                        renderElements);
                }
                catch (OperationCanceledException)
                {
                    // Progress notifications and the processor are stopped before the cancellation
                    // propagates. Acquire then rethrows it unchanged.
                    this.HandleOperationCanceled(xRayProcessor, onStatusChanged);
                    throw;
                }
                catch (Exception ex)
                {
                    // After logging and stopping, the original exception propagates, and Acquire
                    // wraps it with its own message.
                    this.HandleAcquisitionException(xRayProcessor, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates and runs the first-pass acquisition over all scan maps. Progress notifications
        /// are started only after Run returns, and the method then blocks until the processor
        /// reports Initialized.
        /// </summary>
        private void RunBasicAcquisition(
            List<IScanMap> scanMaps,
            int maximumBatchSize,
            IXRayProcessor xRayProcessor,
            CancellationToken cancellationToken,
            Action<string> onStatusChanged)
        {
            // Create first pass acquisition
            var xRayAcquisition = this.xRayAcquisitionFactory.CreateBasicXrayAcquisition(
                scanMaps,
                maximumBatchSize,
                this.brukerDetectorPreparation.CachedXRayHeaderInfo,
                xRayProcessor,
                cancellationToken);

            this.mineralogyLoggingService.Info("Starting collection of X-rays in batches");

            // Run first pass acquisition
            using (var progressString = this.xRayAcquisitionProgressTrackerFactory.Create(
                "Acquiring X-Rays:",
                scanMaps,
                onStatusChanged))
            {
                // The progress tracker is disposed as soon as Run returns or throws.
                xRayAcquisition.Run(progressString);
            }

            xRayProcessor.StartNotifyingProgress();

            this.WaitForXRayProcessorToStartup(xRayProcessor, cancellationToken);
        }

        private void WaitForXRayProcessorToStartup(
            IXRayProcessor xRayProcessor,
            CancellationToken cancellationToken)
        {
            // This is waiting for the process method to "establish" itself
            // Which basically means get its first xray batch in fully
            while (!xRayProcessor.Initialized)
            {
                Thread.Sleep(10);
                cancellationToken.ThrowIfCancellationRequested();

                // If even the xray process gets stopped (it runs on its own thread)
                // with an exception (we don't get to see the actual exception that stopped it)
                // then we need to cancel out of the loop because we will get stuck in this loop forever
                if (!xRayProcessor.IsStillProcessing)
                {
                    this.mineralogyLoggingService.Error(
                        "Something failed during the first pass xray processing or initialization of the xray processor. Exiting out of wait for xray processor initialization.",
                        null);

                    throw new Exception("Something failed out and ended the xray processor during the first pass.");
                }
            }
        }

        /// <summary>
        /// Runs only when meltetraDatabaseService reports the recipe as long count. The processor's
        /// progress notifications are paused while the second-pass tracker, built from
        /// EdsLongCountManager, reports progress. They are resumed afterwards.
        /// </summary>
        private void PerformLongCountAcquisitionIfNeeded(
            double edsDwellTimeInMs,
            string recipeName,
            IXRayProcessor xRayProcessor,
            int maximumBatchSize,
            CancellationToken cancellationToken,
            Action<string> onStatusChanged)
        {
            // Perform long count acquisition on low count pixels
            if (this.meltetraDatabaseService.IsRecipeLongCount(recipeName))
            {
                this.mineralogyLoggingService.Info("Starting long count acquisition...");
                xRayProcessor.StopNotifyingProgress();

                using (var progressString =
                    this.xRayAcquisitionProgressTrackerFactory.Create(
                        "Acquiring Long Count X-Rays:",
                        xRayProcessor.EdsLongCountManager,
                        onStatusChanged))
                {
                    var xRayAcquisitionPhase2 = this.xRayAcquisitionFactory.CreateLongCountAcquisition(
                        maximumBatchSize,
                        edsDwellTimeInMs,
                        this.brukerDetectorPreparation.CachedXRayHeaderInfo,
                        xRayProcessor,
                        cancellationToken);

                    // Start Long Count xray acquisition
                    xRayAcquisitionPhase2.Run(progressString);
                }

                // Not reached if the second pass throws. In that case the catch handlers in
                // ProcessXRayAcquisition call StopNotifyingProgress.
                xRayProcessor.StartNotifyingProgress();
            }
        }

        /// <summary>
        /// Stops progress notifications before reporting "Stopping...", then stops the processor.
        /// </summary>
        private void HandleOperationCanceled(IXRayProcessor xRayProcessor, Action<string> onStatusChanged)
        {
            this.mineralogyLoggingService.Info("Stop requested by user during x ray acquisition.");

            xRayProcessor.StopNotifyingProgress();

            onStatusChanged.Invoke("Stopping...");
            xRayProcessor.Stop();
        }

        /// <summary>
        /// Unlike the cancellation path, no status message is sent to onStatusChanged.
        /// </summary>
        private void HandleAcquisitionException(IXRayProcessor xRayProcessor, Exception ex)
        {
            this.mineralogyLoggingService.Error("Exception in AcquisitionService Acquire method: ", ex);

            xRayProcessor.StopNotifyingProgress();
            xRayProcessor.Stop();
        }
    }
}
