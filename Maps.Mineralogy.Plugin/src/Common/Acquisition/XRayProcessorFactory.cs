/*
 * Builds X-ray processors by merging three sources of values into one XRayProcessor constructor
 * call. The sources are services injected once, plugin-wide settings read at call time, and
 * parameters stored for the specific tile layer. Create first obtains the tile layer's parameter
 * data. It uses that data to look up segmentation settings by name. It then combines both with the
 * caller's scan maps, SEM settings and callback. Nothing is kept between calls, so every Create
 * returns a separate processor.
 */
using BrukerService.Interface.Types;
using ImageProcessing.SampleSegmentation;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class XRayProcessorFactory : IXRayProcessorFactory
    {
        /// <summary>
        /// Of these collaborators, the logging, acquisition database, Meltetra database, element
        /// classifier, spectrum factory builder, long-count judge factory and image-properties
        /// services go straight into each processor. The settings, data-location, layer-data and
        /// segmentation services are only queried inside Create.
        /// </summary>
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IAcquisitionDatabaseService databaseService;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;
        private readonly IElementClassifierFactory elementClassifierFactory;
        private readonly IMeasuredSpectrumFactoryBuilder measuredSpectrumFactoryBuilder;
        private readonly ILongCountMineralJudgeFactory longCountMineralJudgeFactory;
        private readonly IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService;
        private readonly IImageProperties imageProperties;

        /// <summary>
        /// Only stores the dependencies; no argument is checked here, so a missing service shows up
        /// when Create or the processor uses it.
        /// </summary>
        public XRayProcessorFactory(
            IMineralogyLoggingService mineralogyLoggingService,
            IMineralogyPluginSettingsService mineralogyPluginSettingsService,
            IAcquisitionDatabaseService databaseService,
            IMeltetraDatabaseService meltetraDatabaseService,
            IElementClassifierFactory elementClassifierFactory,
            IMeasuredSpectrumFactoryBuilder measuredSpectrumFactoryBuilder,
            ILongCountMineralJudgeFactory longCountMineralJudgeFactory,
            IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService,
            IImageProperties imageProperties)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.databaseService = databaseService;
            this.meltetraDatabaseService = meltetraDatabaseService;
            this.elementClassifierFactory = elementClassifierFactory;
            this.measuredSpectrumFactoryBuilder = measuredSpectrumFactoryBuilder;
            this.longCountMineralJudgeFactory = longCountMineralJudgeFactory;
            this.mineralogyTileSetDataLocationService = mineralogyTileSetDataLocationService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.segmentationSettingsFileHandlerService = segmentationSettingsFileHandlerService;
            this.imageProperties = imageProperties;
        }

        /// <summary>
        /// The result depends on the tile layer's stored parameters at the moment of the call.
        /// Plugin settings such as the simulation flags and the detector type are read now and
        /// passed as values, so later changes to the settings do not reach a processor that already
        /// exists.
        /// </summary>
        public IXRayProcessor Create(ITileLayer tileSet, XRaySpectrum cachedXrayInfo, List<IScanMap> scanMaps, ISemSpecificSettings semSpecificSettings, Action<string> statusChangedCallback)
        {
            // Must run first, because both the segmentation settings name and the acquisition and
            // processing parameters used below come from this object.
            var tileSetData = mineralogyLayerDataService.GetOrCreateParameters(tileSet);

            // The segmentation settings are chosen by the name stored in the tile layer's
            // processing parameters, so two layers that name the same settings get the same
            // configuration.
            var sampleSegmentationSetting = segmentationSettingsFileHandlerService.GetSettings(tileSetData.ProcessingParameters.SegmentationSettingsName);

            // Arguments are positional, so their order must match the XRayProcessor constructor
            // exactly. Swapping TileX and TileY, or any of the adjacent double values such as BSE
            // dwell, X-ray spacing and high voltage, would still compile but would pass the wrong
            // measurements.
            return new XRayProcessor(
                mineralogyLoggingService,
                databaseService,
                meltetraDatabaseService,
                elementClassifierFactory,
                measuredSpectrumFactoryBuilder,
                longCountMineralJudgeFactory,
                imageProperties,
                mineralogyPluginSettingsService.Settings.UseSimulatedResults,
                mineralogyPluginSettingsService.Settings.SimulatorSystemType,
                mineralogyTileSetDataLocationService.GetDataLocationForTileLayer(tileSet.Guid),
                cachedXrayInfo,
                sampleSegmentationSetting,
                scanMaps,
                semSpecificSettings.TileX,
                semSpecificSettings.TileY,
                tileSet.Guid,
                tileSetData.AcquisitionParameters.EDSDwellInMs,
                semSpecificSettings.BseImageFile,
                semSpecificSettings.BseDwellTimeInMicroSeconds,
                tileSetData.AcquisitionParameters.XRaySpacingInUm,
                semSpecificSettings.SystemType,
                mineralogyPluginSettingsService.Settings.BrukerDetectorType,
                semSpecificSettings.HighVoltageInKv,
                tileSetData.ProcessingParameters.NanominRecipe,
                tileSetData.ProcessingParameters.BackgroundThreshold,
                tileSetData.ProcessingParameters.ScanningStrategy,
                tileSet.TileHfw.ToBaseType(),
                statusChangedCallback);
        }
    }
}
