/*
 * Handles one acquired SEM tile for mineralogy tile sets. It can overwrite the incoming SEM images
 * with simulated ones, and it can write a BSE-calibrated copy of the first image and add a
 * matching "(Calibrated)" channel. It then hands the tile to the acquisition service, which
 * returns one image per element. Every SEM image and element image is registered with the image
 * data service against a channel of the tile layer, and element channels are created on first use.
 * Status text from the acquisition service is forwarded through CurrentActivityDescriptionChanged,
 * and every file in the SEM image list, the calibrated copy included, is deleted afterwards
 * whatever happens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Maps.Mineralogy.Plugin.Common.Acquisition;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Simulation;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Nano.MathLib;
using OpenCvSharp;
using SystemInterface.IO;
using Maps.Plugin.SEM.API;

namespace Maps.Mineralogy.Plugin.Common.SemInterop
{
    public class MineralogyTileAcquisition : IExternalTileAcquisition
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IImageDataService imageDataService;
        private readonly ILayersManagerService layersManagerService;
        private readonly IAcquisitionService acquisitionService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly BSEImageSimulator bseImageSimulator;
        private readonly IElementColorService elementColorService;
        private readonly IFile fileWrapper;
        private readonly IBseCalibrationService bseCalibrationService;
        private readonly IImageProperties imageProperties;

        public Guid Id => new Guid("646542BE-B51A-4C12-876E-A7E1B42E185C");
        public bool RequiresExternalScanModeToBeSet => true;

        public event EventHandler<double> ProgressChanged;
        public event EventHandler<string> CurrentActivityDescriptionChanged;

        public MineralogyTileAcquisition(IMineralogyLoggingService mineralogyLoggingService,
                                         IMineralogyLayerDataService mineralogyLayerDataService,
                                         IImageDataService imageDataService,
                                         ILayersManagerService layersManagerService,
                                         IAcquisitionService acquisitionService,
                                         IMineralogyPluginSettingsService mineralogyPluginSettingsService,
                                         BSEImageSimulator bseImageSimulator,
                                         IElementColorService elementColorService,
                                         IFile fileWrapper,
                                         IBseCalibrationService bseCalibrationService,
                                         IImageProperties imageProperties)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.imageDataService = imageDataService;
            this.layersManagerService = layersManagerService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.acquisitionService = acquisitionService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.bseImageSimulator = bseImageSimulator;
            this.elementColorService = elementColorService;
            this.fileWrapper = fileWrapper;
            this.bseCalibrationService = bseCalibrationService;
            this.imageProperties = imageProperties;
        }

        /// <summary>
        /// Works in place on semImages: the calibrated image is appended to the caller's list, so
        /// the finally block deletes it with the rest. Cancellation is checked once after the layer
        /// lookup and is otherwise passed to the acquisition service, and an exception from any
        /// step still runs the cleanup.
        /// </summary>
        public void Acquire(Guid tileSetId, int tileX, int tileY, List<ISemImage> semImages, CancellationToken cancellationToken)
        {
            try
            {
                // Runs before anything reads the images, so calibration and acquisition below see
                // simulated pixels written over the original files.
                UseSimulatorImagesIfSet(semImages);

                var tileLayer = layersManagerService.FindLayer(tileSetId) as ITileLayer;
                cancellationToken.ThrowIfCancellationRequested();

                var parameters = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);

                // use BSE search
                var calibratedBseImagePath = string.Empty;
                // Calibration happens only when EDS acquisition is on, BSE search ranges are
                // enabled and at least one range is defined.
                if (parameters.PerformEDSAcquisition && 
                    parameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges &&
                    parameters.ProcessingParameters.BSESearchParameters.BSESearchRanges.Count > 0)
                {
                    // apply
                    var latestCurve = bseCalibrationService.GetLatestComputedCalibrationCurve(tileSetId);
                    if (latestCurve == null)
                    {
                        throw new InvalidOperationException("Computed bse calibration curve is null when it shouldn't");
                    }

                    // The first SEM image is treated as the BSE image, and its calibrated copy
                    // goes in the same folder with "_calibrated.tiff" appended to the base name.
                    // For example, tile.tif gives tile_calibrated.tiff.
                    var bseImage = semImages[0];
                    var directory = Path.GetDirectoryName(bseImage.FullFilePath);
                    var filename = Path.GetFileNameWithoutExtension(bseImage.FullFilePath);

                    calibratedBseImagePath = Path.Combine(directory, $"{filename}_calibrated.tiff");
                    bseCalibrationService.ApplyCurrentCalibration(latestCurve, bseImage.FullFilePath, calibratedBseImagePath);

                    // add in new channel
                    var multiChannelLayer = tileLayer as IMultiChannelVisibleLayer;

                    // The original first channel is hidden on every calibrated tile, and the new
                    // channel copies its display settings.
                    var layerChannels = multiChannelLayer.ChannelDefinitions.First();
                    layerChannels.IsVisible = false;
                    var calibratedChannelDisplayName = (layerChannels.DisplayName + " (Calibrated)");

                    // The name check keeps one calibrated channel per layer: the first tile
                    // creates it and later tiles reuse it.
                    if (!multiChannelLayer.ChannelDefinitions.Any(c => c.DisplayName == calibratedChannelDisplayName))
                    {
                        var newChannel = multiChannelLayer.CreateChannel(0, ushort.MaxValue);
                        newChannel.DisplayName = calibratedChannelDisplayName;
                        newChannel.ZeroIsTransparent = layerChannels.ZeroIsTransparent;
                        newChannel.IsAdditive = layerChannels.IsAdditive;
                        newChannel.IntensityColor = layerChannels.IntensityColor;
                        newChannel.DisplayNameLocked = true;
                        newChannel.DisplayColor = layerChannels.DisplayColor;
                        multiChannelLayer.AddChannel(newChannel);
                    }

                    // The calibrated image takes the next index after the existing images; with
                    // one SEM image at index 0 it gets 1. Being in the list, it is also registered
                    // below and deleted in the finally block.
                    var calibratedBseSemImage = new SemImage(calibratedBseImagePath, semImages.Count);
                    semImages.Add(calibratedBseSemImage);
                }

                // semImages[0] is still the original image because the calibrated one was appended
                // at the end. Beam voltage is converted from volts to kilovolts, so 20000 V gives
                // 20.0.
                var semSpecificSettings = new SemSpecificSettings(tileX, tileY, semImages[0].FullFilePath, SemApi.Current.SemTileSetInfo.GetDwellTimeInMicroSeconds(tileSetId), SemApi.Current.State.GetMicroscopeModel(), SemApi.Current.State.GetCurrentElectronBeamVoltageInV() / 1000.0);

                // OnStatusChanged is passed as the callback so the service's status text reaches
                // CurrentActivityDescriptionChanged.
                var elementImages = acquisitionService.Acquire(tileLayer, semSpecificSettings, cancellationToken, OnStatusChanged);

                foreach (var semImage in semImages)
                {
                    imageDataService.TileAcquired(semImage.FullFilePath, tileSetId, tileY, tileX, 0, semImage.ChannelIndex, 0, "");
                }

                foreach (var result in elementImages)
                {
                    OnStatusChanged("Rendering Element Images In View...");

                    // Channels are matched by display name equal to the element's string form, the
                    // same name CreateElementChannel gives, so a channel is created only on the
                    // first tile that yields that element.
                    var existingChannel = tileLayer.ChannelDefinitions.FirstOrDefault(c => c.DisplayName == result.Key.ToString());
                    if (existingChannel == null)
                    {
                        existingChannel = CreateElementChannel(result.Key, tileLayer);
                    }

                    var channelIndex = tileLayer.ChannelDefinitions.IndexOf(existingChannel);

                    imageDataService.TileAcquired(result.Value, tileSetId, tileY, tileX, 0, channelIndex, 0, "");
                }
            }
            finally
            {
                // Each delete has its own try, so a failing file is logged and the rest are still
                // removed. This runs on success, cancellation and errors alike.
                foreach (var semImage in semImages)
                {
                    try
                    {
                        fileWrapper.Delete(semImage.FullFilePath);
                    }
                    catch (Exception ex)
                    {
                        mineralogyLoggingService.Error($"Failed to delete out temporary SEM image located here: {semImage.FullFilePath}", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an additive channel named after the element, colored by the element color
        /// service, and adds it to the layer before returning it.
        /// </summary>
        private IChannelDefinition CreateElementChannel(Element element, ITileLayer tileLayer)
        {
            var channel = tileLayer.CreateChannel(0, ushort.MaxValue);
            channel.DisplayName = element.ToString();
            channel.IntensityColor = elementColorService.GetColorForElement(element);
            channel.IsAdditive = true;
            channel.DisplayNameLocked = true;
            tileLayer.AddChannel(channel);
            return channel;
        }

        private void OnStatusChanged(string newStatus)
        {
            CurrentActivityDescriptionChanged?.Invoke(this, newStatus);
        }

        /// <summary>
        /// True only when the layer exists and has EDS acquisition enabled. GetOrCreateParameters
        /// may create parameters for a layer that had none.
        /// </summary>
        public bool ForTileSet(Guid tileSetId)
        {
            var tileLayer = layersManagerService.FindLayer(tileSetId) as ITileLayer;

            return tileLayer != null && mineralogyLayerDataService.GetOrCreateParameters(tileLayer).PerformEDSAcquisition;
        }

        /// <summary>
        /// Does nothing unless simulated results are on. Otherwise each image file is replaced by a
        /// simulator image of the same size at the same path.
        /// </summary>
        private void UseSimulatorImagesIfSet(List<ISemImage> semImages)
        {
            if (!mineralogyPluginSettingsService.Settings.UseSimulatedResults)
            {
                return;
            }

            foreach (var image in semImages)
            {
                var size = imageProperties.GetImageSize(image.FullFilePath);
                bseImageSimulator.SaveSimulatorImage(size, image.FullFilePath);
            }
        }
    }
}
