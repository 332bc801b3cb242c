/*
 * Turns a tile's raw EDS data into per-element map images stored as channels of the tile layer,
 * and later rescales those stored maps against tile-set-wide intensity values. ProcessTile checks
 * processing tokens, clears stale map folders, runs quantification and hands each resulting map to
 * ProcessEdsMap. ProcessEdsMap records normalization values, writes the resized grayscale image
 * into the element's channel and updates that channel's metadata. NormalizeAndProcessTile is a
 * separate pass that reads the stored normalization data and either scales each map or re-converts
 * it, marking each map's state so repeated passes skip it. Both paths resolve channels through
 * GetChannelIndexForElement, which throws when no channel exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using ChemiSemSal.EdsAnalysis;
using Interface = ChemiSemSal.EdsAnalysis.Interface;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using SystemInterface.IO;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class EdsTileProcessing : IEdsTileProcessing
    {
        /// <summary>
        /// Metadata keys written onto channel definitions in ProcessEdsMap; the numeric values are
        /// formatted with the invariant culture, so the text does not depend on the machine locale.
        /// </summary>
        private const string MaxValueKey = "MaxValue";
        private const string QuantificationTypeKey = "QuantType";
        private const string MaxNormalizationFactorKey = "MaxNormalizationFactor";

        private readonly IEdsStatisticsService edsStatisticsService;
        private readonly IEdsDataStorageService edsDataStorageService;
        private readonly ITileSetNormalizationDataService tileSetNormalizationDataService;
        private readonly IEdsAnalysisService edsAnalysisService;
        private readonly IImageDataService imageDataService;
        private readonly IEdsChannelsManager edsChannelsManager;
        private readonly IMixedLoggingService loggingService;
        private readonly IOpenCVUtils openCV;
        private readonly IPath pathWrap;
        private readonly IFile fileWrap;

        public EdsTileProcessing(IEdsDataStorageService edsDataStorageService, ITileSetNormalizationDataService tileSetNormalizationDataService,
            IEdsAnalysisService edsAnalysisService, IEdsChannelsManager edsChannelsManager, IImageDataService imageDataService,
            IOpenCVUtils openCV, IEdsStatisticsService edsStatisticsService, IPath pathWrap, IFile fileWrap, IMixedLoggingService loggingService)
        {
            this.edsStatisticsService = edsStatisticsService;
            this.edsDataStorageService = edsDataStorageService;
            this.tileSetNormalizationDataService = tileSetNormalizationDataService;
            this.edsAnalysisService = edsAnalysisService;
            this.edsChannelsManager = edsChannelsManager;
            this.imageDataService = imageDataService;
            this.openCV = openCV;
            this.pathWrap = pathWrap;
            this.fileWrap = fileWrap;
            this.loggingService = loggingService;
        }

        /// <summary>
        /// Raised at the end of every ProcessTile call that completes, including calls where the
        /// tokens left nothing to process; not raised when an exception escapes.
        /// </summary>
        public event EventHandler TileProcessingFinished;

        public void ProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters, IEdsAnalysisParameters edsAnalysisParameters, bool deleteEdsData)
        {
            // A token marks a map type already produced for this tile. A type is processed only
            // when it is requested and has no token; for example, ProcessQuantMap true with
            // tokenQuantMap true skips quant maps.
            edsDataStorageService.CheckEdsProcessingToken(tileLayer, tile, edsAnalysisParameters, out bool tokenCountMap, out bool tokenQuantMap, out bool tokenPhaseMap);
            bool processCountMap = edsAnalysisParameters.ProcessCountMap && !tokenCountMap;
            bool processQuantMap = edsAnalysisParameters.ProcessQuantMap && !tokenQuantMap;
            bool processPhaseMap = edsAnalysisParameters.ProcessPhaseMap && !tokenPhaseMap;

            loggingService.LogTrace(typeof(EdsTileProcessing), $"EDS processing {tileLayer.IdentifyTileLayerAndTile(tile)}: CountMap-{processCountMap}, QuantMap-{processQuantMap}, PhaseMap-{processPhaseMap} ");

            // Each flag is true when the type will be processed now or is not requested at all,
            // and false only when it is requested but already tokened. The same condition drives
            // the folder deletions below, so unrequested maps are cleared while tokened ones are
            // kept.
            tileSetNormalizationDataService.SetupNormalizationData(tileLayer, tile, processCountMap || !edsAnalysisParameters.ProcessCountMap, processQuantMap || !edsAnalysisParameters.ProcessQuantMap, processPhaseMap || !edsAnalysisParameters.ProcessPhaseMap);

            if (processCountMap || !edsAnalysisParameters.ProcessCountMap)
            {
                edsDataStorageService.DeleteTileElementMapFolder(tileLayer, tile, EdsMapType.Count);
            }

            if (processQuantMap || !edsAnalysisParameters.ProcessQuantMap)
            {
                edsDataStorageService.DeleteTileElementMapFolder(tileLayer, tile, EdsMapType.Quant);
            }

            if (processPhaseMap || !edsAnalysisParameters.ProcessPhaseMap)
            {
                edsDataStorageService.DeleteTileElementMapFolder(tileLayer, tile, EdsMapType.Phase);
            }

            // When nothing needs processing, quantification and the raw-data check are skipped,
            // but deletion, token creation and the counter below still run.
            if (processCountMap || processQuantMap || processPhaseMap)
            {
                // Thrown after the folders above were already deleted; no token is created on this
                // path, so a later call processes the tile again.
                if (!edsDataStorageService.CheckEdsData(tileLayer, tile))
                    throw new EdsProcessingException("EDS data not found for tile: " + tileLayer.IdentifyTileLayerAndTile(tile));

                var edsResolution = edsParameters.GetEdsResolution(tileLayer.TilePixelWidth, tileLayer.TilePixelHeight);
                var edsFolderPath = edsDataStorageService.GetTileEdsDataFolderPath(tileLayer, tile);
                var elementDefinitions = PrepareElementDefinitions(edsAnalysisParameters);
                var segmentationType = edsAnalysisParameters.SegmentationType;

                Interface.Image intensityImage = null;
                // The intensity image is built only for object-based quantification of quant maps;
                // otherwise null is passed. The tile image is resized to the EDS resolution so its
                // pixel grid matches the EDS data.
                if (processQuantMap && segmentationType == SegmentationType.ObjectBased)
                {
                    var imageHeight = edsResolution.Height;
                    var imageWidth = edsResolution.Width;
                    var tileFilePath = imageDataService.GetTileFilePath(tileLayer.Guid, tile.Row, tile.Column, 0, tileLayer.FirstPlaneIndex, 0);
                    var grayscaleImageData = openCV.LoadGrayscaleImageAndResize(tileFilePath, imageWidth, imageHeight);
                    intensityImage = new Interface.Image(Interface.PixelFormat.Gray8, new Interface.Resolution(imageWidth, imageHeight), grayscaleImageData);

                }

                var edsResult = edsAnalysisService.Quantify(edsFolderPath, edsResolution, elementDefinitions, intensityImage,
                    processCountMap, processQuantMap, processPhaseMap, edsAnalysisParameters.CountMapBinning, edsAnalysisParameters.QuantMapsType);

                // Estimations are prepared before the per-map loop because ProcessEdsMap updates
                // map size estimates for each map; the raw data estimate is updated once after the
                // loop.
                edsStatisticsService.PrepareForEstimations(tileLayer, edsParameters, edsResult.EdsMaps);

                foreach (var edsMap in edsResult.EdsMaps)
                {
                    ProcessEdsMap(edsMap, edsParameters, edsAnalysisParameters, tileLayer, tile, edsChannelsManager, edsResult.EdsMaps);
                }

                edsStatisticsService.UpdateRawEdsDataEstimate(tileLayer, tile, edsParameters);
            }

            // Raw EDS data is deleted only after quantification has finished, and also when every
            // map type was skipped.
            if (deleteEdsData)
            {
                edsDataStorageService.DeleteTileEdsData(tileLayer, tile);
            }

            // Created last so that a failure earlier in the method leaves no token and the tile is
            // retried.
            edsDataStorageService.CreateEdsProcessingToken(tileLayer, tile, edsAnalysisParameters);

            // Counts every completed call, including calls that skipped all map types.
            edsParameters.ProcessedTiles++;

            TileProcessingFinished?.Invoke(this, EventArgs.Empty);
            loggingService.LogTrace(typeof(EdsTileProcessing), $"EDS processing: Done");
        }

        /// <summary>
        /// Quant maps are handled before count maps, each only when requested; phase maps are never
        /// touched by this pass. Cancellation is checked per element inside
        /// NormalizeAndProcessEdsMap.
        /// </summary>
        public void NormalizeAndProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters, ITileSetNormalizationData tileSetNormalizationData,
            NormalizationAction normalizationAction, CancellationToken cancellationToken)
        {
            var edsSettings = edsParameters.EdsAnalysisParameters;
            if (edsSettings.ProcessQuantMap)
            {
                NormalizeAndProcessEdsMap(tileLayer, tile, EdsMapType.Quant, edsSettings, tileSetNormalizationData, normalizationAction, cancellationToken);
            }
            if (edsSettings.ProcessCountMap)
            {
                NormalizeAndProcessEdsMap(tileLayer, tile, EdsMapType.Count, edsSettings, tileSetNormalizationData, normalizationAction, cancellationToken);
            }
        }

        private void ProcessEdsMap(IEdsMap edsMap, IEdsParameters edsParameters, IEdsAnalysisParameters edsAnalysisParameters, ITileLayer tileLayer,
            ITile tile, IEdsChannelsManager channelManager, IList<IEdsMap> edsMaps)
        {
            // Stored first so that the tile-set normalization data read further down already
            // include this tile's maximum intensity and normalization factor.
            tileSetNormalizationDataService.StoreTileValues(tileLayer, tile, edsMap.AtomicNumber, edsMap.MapType, edsMap.MaxIntensity, edsMap.NormalizationFactor);
            int channelIndex = GetChannelIndexForElement(edsAnalysisParameters, edsMap.AtomicNumber, edsMap.MapType, tileLayer, channelManager);

            // The returned path is discarded; the call is made only so the map folder exists
            // before the map file is written.
            edsDataStorageService.GetOrCreateTileElementMapFolderPath(tileLayer, tile, edsMap.MapType);

            var mapFilePath = edsDataStorageService.GetTileElementMapImagePath(tileLayer, tile, edsMap.AtomicNumber, edsMap.MapType);
            // A fresh GUID gives each map its own temporary .tiff file, so maps of the same or
            // concurrent tiles do not collide; the file is handed to TileAcquired and not deleted
            // here.
            var resizedMapFilePath = pathWrap.Combine(pathWrap.GetTempPath(), pathWrap.ChangeExtension(Guid.NewGuid().ToString(), "tiff"));

            // True only when the tile layer's pixel format has exactly 16 bits per pixel; any
            // other depth produces 8-bit output.
            bool is16Bit = tileLayer.PixelFormat.BitsPerPixel == 16;

            loggingService.LogTrace(typeof(EdsTileProcessing), $"EDS processing {tileLayer.IdentifyTileLayerAndTile(tile)} - {edsMap.MapType}/{(Element)edsMap.AtomicNumber}: " +
                                                               $"Params[{edsMap.ImageWidth}, {edsMap.ImageHeight}, {tileLayer.TilePixelWidth}, {tileLayer.TilePixelHeight}, {tileLayer.PixelFormat} : {is16Bit}]");
            
            // Converts the map from EDS resolution to the tile's pixel size, so the channel image
            // lines up with the layer's other channels.
            openCV.ConvertBgrImageToGrayscaleAndResize(mapFilePath, resizedMapFilePath, edsMap.ImageData, edsMap.ImageWidth, edsMap.ImageHeight,
                tileLayer.TilePixelWidth, tileLayer.TilePixelHeight, is16Bit);

            imageDataService.TileAcquired(resizedMapFilePath, tileLayer.Guid, tile.Row, tile.Column, 0, channelIndex);
            var imagePathRelative = imageDataService.GetTileFilename(tile.Row, tile.Column, 0, channelIndex, 0, null, ".tiff");
            edsStatisticsService.WriteAndUpdateMapsSizeEstimates(edsMap, tileLayer, tile, imagePathRelative, edsMaps.Count, edsParameters);

            var channelDefinition = channelManager.GetElementChannel(tileLayer, edsAnalysisParameters, (Element)edsMap.AtomicNumber, edsMap.MapType);
            var normalizationData = tileSetNormalizationDataService.GetTilSetNormalizationData(tileLayer);
            // Values come from the tile-set aggregate, so each processed tile overwrites the
            // channel metadata with the current tile-set maximum and largest normalization factor.
            // ApplyChanges below commits the metadata.
            channelDefinition.SetMetadata(MaxValueKey, normalizationData.GetTileSetMaxIntensityValue(edsMap.AtomicNumber, edsMap.MapType).ToString(CultureInfo.InvariantCulture));
            channelDefinition.SetMetadata(MaxNormalizationFactorKey, normalizationData.GetMaximalTileSetNormalizationFactor(edsMap.AtomicNumber, edsMap.MapType).ToString(CultureInfo.InvariantCulture));
            if (edsMap.MapType == EdsMapType.Quant)
            {
                channelDefinition.SetMetadata(QuantificationTypeKey, edsAnalysisParameters.QuantMapsType.ToString());
            }

            channelDefinition.ApplyChanges();
        }

        /// <summary>
        /// For each analysed element, Normalize acts only on maps not yet normalized and the other
        /// action only on normalized maps, so repeating a call does no extra work. On cancellation
        /// it returns before the next element; maps already handled keep their new state.
        /// </summary>
        private void NormalizeAndProcessEdsMap(ITileLayer tileLayer, ITile tile, EdsMapType edsMap, IEdsAnalysisParameters edsAnalysisParameters,
            ITileSetNormalizationData tileSetNormalizationData, NormalizationAction normalizationAction, CancellationToken cancellationToken)
        {
            foreach (var atomicNumber in edsAnalysisParameters.Elements)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                var wasMapProcessed = tileSetNormalizationData.IsNormalized(tile, atomicNumber, edsMap);
                if (normalizationAction == NormalizationAction.Normalize ? !wasMapProcessed : wasMapProcessed)
                {
                    int channelIndex = GetChannelIndexForElement(edsAnalysisParameters, atomicNumber, edsMap, tileLayer, edsChannelsManager);

                    var tileMapPath = edsDataStorageService.GetTileElementMapImagePath(tileLayer, tile, atomicNumber, edsMap);
                    var tempFile = pathWrap.Combine(pathWrap.GetTempPath(), pathWrap.ChangeExtension(Guid.NewGuid().ToString(), "tiff"));
                    bool is16Bit = tileLayer.PixelFormat.BitsPerPixel == 16;
                    if (normalizationAction == NormalizationAction.Normalize)
                    {
                        //low intensity images need to be normalized! from 0-max to full scale otherwise we loose precission
                        var tileSetMaxValue = tileSetNormalizationData.GetTileSetMaxIntensityValue(atomicNumber, edsMap);
                        var tileNormalizationFactor = tileSetNormalizationData.GetTileNormalizationFactor(tile, atomicNumber, edsMap);
                        // Example: tile normalization factor 250 and tile-set maximum 1000 give a
                        // ratio of 0.25, so pixel values are scaled by 0.25 with no offset. A
                        // ratio within 0.001 of 1, such as 0.9995, writes no new image, yet the
                        // map is still marked normalized below.
                        var intensityRatio = tileNormalizationFactor / tileSetMaxValue;

                        loggingService.LogTrace(typeof(EdsTileProcessing), $"EDS normalization {tileLayer.IdentifyTileLayerAndTile(tile)} - {edsMap}/{(Element)atomicNumber}: " +
                                                                   $"Values[{tileNormalizationFactor} / {tileSetMaxValue} = {intensityRatio}] " +
                                                                   $"Params[{tileLayer.TilePixelWidth}, {tileLayer.TilePixelHeight}, {tileLayer.PixelFormat} : {is16Bit}]");
                        if (Math.Abs(1.0 - intensityRatio) > 0.001)
                        {
                            openCV.AdjustBrightnessAndContrastAndResize(tileMapPath, tempFile, intensityRatio, 0.0,
                                tileLayer.TilePixelWidth, tileLayer.TilePixelHeight, is16Bit);

                            imageDataService.TileAcquired(tempFile, tileLayer.Guid, tile.Row, tile.Column, 0, channelIndex);
                        }
                    }
                    else
                    {
                        // The stored map is re-converted through Convert16GrayscaleImageAndResize
                        // without any tile-set values and replaces the channel image.
                        loggingService.LogTrace(typeof(EdsTileProcessing), $"EDS denormalization {tileLayer.IdentifyTileLayerAndTile(tile)} - {edsMap}/{(Element)atomicNumber}: " +
                                                                   $"Params[{tileLayer.TilePixelWidth}, {tileLayer.TilePixelHeight}, {tileLayer.PixelFormat} : {is16Bit}]");

                        openCV.Convert16GrayscaleImageAndResize(tileMapPath, tempFile,
                                tileLayer.TilePixelWidth, tileLayer.TilePixelHeight, is16Bit);

                        imageDataService.TileAcquired(tempFile, tileLayer.Guid, tile.Row, tile.Column, 0, channelIndex);
                    }

                    // Marks the map normalized after Normalize and not normalized after the other
                    // action; this runs even when the ratio check skipped writing an image.
                    tileSetNormalizationDataService.SetNormalized(tileLayer, tile, atomicNumber, edsMap, normalizationAction == NormalizationAction.Normalize);
                }
            }
        }

        /// <summary>
        /// A negative index from the channel manager means the element has no channel for this map
        /// type and raises EdsProcessingException. In ProcessEdsMap this happens after
        /// StoreTileValues has already recorded the map's values.
        /// </summary>
        private int GetChannelIndexForElement(IEdsAnalysisParameters edsAnalysisParameters, int atomicNumber, EdsMapType mapType, ITileLayer tileLayer, IEdsChannelsManager channelManager)
        {
            var channelIndexForElement = channelManager.GetElementChannelIndex(tileLayer, edsAnalysisParameters, atomicNumber, mapType);

            if (channelIndexForElement < 0) throw new EdsProcessingException($"No channel found for element {(Element) atomicNumber}");
            return channelIndexForElement;
        }

        /// <summary>
        /// Builds one definition per element in parameter order, each with the colour white; the
        /// list is passed to Quantify.
        /// </summary>
        private IList<IElementDefinition> PrepareElementDefinitions(IEdsAnalysisParameters edsAnalysisParameters)
        {
            var elementDefinitions = new List<IElementDefinition>();
            foreach (var element in edsAnalysisParameters.Elements)
            {
                elementDefinitions.Add(new ElementDefinition(element, System.Windows.Media.Colors.White));
            }

            return elementDefinitions;
        }
    }
}
