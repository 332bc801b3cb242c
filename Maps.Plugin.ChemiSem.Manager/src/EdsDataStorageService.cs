/*
 * Keeps the on-disk layout for EDS data of a tile layer and its tiles, and reads and writes the
 * small files kept there. Every path is rebuilt on each call from the tile layer's data folder.
 * The layer gets a ChemiSEM subfolder, and each tile gets a folder inside it named from its
 * one-based row and column. Per-tile folders hold the raw stream file, the processing token, tile
 * count statistics, map image subfolders and a YAML metadata file; layer-level count and size
 * statistics sit beside the tile folders. Writers build XML documents and overwrite the target
 * file, but they create no folders, so the tile or layer folder must already exist. Readers never
 * throw: a missing file, a missing node or a failed parse gives default values, and errors are
 * logged.
 */
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_implementations;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_interfaces;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using YamlDotNet.Serialization;
using System.Xml;
using SystemInterface.IO;
using SystemWrapper.IO;
using Element = Maps.Plugins.Interfaces.Element;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// Holds only the injected services and no mutable state, so calls do not depend on one another
    /// except through the files they leave on disk.
    /// </summary>
    public class EdsDataStorageService : IEdsDataStorageService
    {
        /// <summary>
        /// Subfolder appended to the tile layer's data folder; all layer-level and per-tile EDS
        /// paths hang below it.
        /// </summary>
        private const string edsDataFolderName = "ChemiSEM";
        /// <summary>
        /// XML token in each tile folder recording the analysis parameters used when the tile was
        /// last processed; CheckEdsProcessingToken compares it with the requested parameters.
        /// </summary>
        private const string edsProcessingTokenFileName = "tileProcessed.xml";
        /// <summary>
        /// Per-tile statistics file inside the tile folder, while the two tile-set files below sit
        /// in the layer's ChemiSEM folder and are shared by all tiles.
        /// </summary>
        private const string edsTileStatisticsFileName = "EdsTileCountStatistics.xml";
        private const string edsTileSetStatisticsFileName = "EdsTileSetCountStatistics.xml";
        private const string edsTileSetSizeStatisticsFileName = "EdsTileSetSizeStatistics.xml";
        /// <summary>
        /// Raw data file in each tile folder; it is the only file DeleteTileEdsData removes, and
        /// GetRawEdsDataSizeForTile measures it.
        /// </summary>
        private const string rawEdsDataFileName = "stream.ced";
        /// <summary>
        /// Element names shared by the token and statistics writers and readers; renaming one makes
        /// existing files unreadable, because a missing node throws while being read and the reader
        /// then falls back to defaults.
        /// </summary>
        private const string ElementsNodeName = "Elements";
        private const string ProcessCountMapNodeName = "ProcessCountMap";
        private const string ProcessQuantMapNodeName = "ProcessQuantMap";
        private const string ProcessPhaseMapNodeName = "ProcessPhaseMap";
        private const string CountMapBinningNodeName = "CountMapBinning";
        private const string QuantMapsTypeNodeName = "QuantMapsType";
        private const string SegmentationTypeNodeName = "SegmentationType";
        private const string TileLayerGuidNodeName = "TileLayerGuid";
        private const string CountSumNodeName = "CountSum";
        private const string AverageCountsPerTileNodeName = "AverageCountsPerTile";
        private const string AcquiredCountsNodeName = "AcquiredCounts";
        private const string CountsPerFrameNodeName = "CountsPerFrame";

        /// <summary>
        /// Prefixes joined with a dot to the two size names below, giving element names such as
        /// "CountMap.AcquiredDataSize" in the size estimates file.
        /// </summary>
        private const string CountMapNodeName = "CountMap";
        private const string QuantMapNodeName = "QuantMap";
        private const string PhaseMapNodeName = "PhaseMap";
        private const string RawDataNodeName = "RawDataEstimate";
        private const string PyramidEstimateNodeName = "PyramidEstimate";
        private const string AcquiredDataSizeNodeName = "AcquiredDataSize";
        private const string CompleteSizeEstimateNodeName = "CompleteSizeEstimate";

        private readonly IConfigurationProvider configurationProvider;
        private readonly IPath pathWrap;
        private readonly IDirectory directoryWrap;
        private readonly IFile fileWrap;
        private readonly IMixedLoggingService loggingService;
        private readonly ILayersManagerService layersManagerService;

        /// <summary>
        /// Stores the injected services; the file-system wrappers let the path and file logic be
        /// swapped out, though GetFileSize still builds a FileInfoWrap itself.
        /// </summary>
        public EdsDataStorageService(IConfigurationProvider configurationProvider, IPath pathWrap,
            IDirectory directoryWrap, IFile fileWrap, IMixedLoggingService loggingService, ILayersManagerService layersManagerService)
        {
            this.configurationProvider = configurationProvider;
            this.pathWrap = pathWrap;
            this.directoryWrap = directoryWrap;
            this.fileWrap = fileWrap;
            this.loggingService = loggingService;
            this.layersManagerService = layersManagerService;
        }

        /// <summary>
        /// Returns null when the configuration gives no data folder for the layer, and the private
        /// tile overload passes that null on instead of combining it.
        /// </summary>
        public string GetTileLayerEdsDataFolderPath(ITileLayer tileLayer)
        {
            string tileLayerFolderPath = configurationProvider.GetTileLayerDataFolder(tileLayer);
            return tileLayerFolderPath == null ? null : pathWrap.Combine(tileLayerFolderPath, edsDataFolderName);
        }

        public string GetTileEdsDataFolderPath(ITileLayer tileLayer, ITile tile)
        {
            // Uses the tile's Column and Row as unsigned values for the private overload that
            // builds the Tile_row_column folder name.
            return GetTileEdsDataFolderPath(tileLayer, (uint)tile.Column, (uint)tile.Row);
        }

        /// <summary>
        /// Returns the path of an empty tile folder: an existing folder is deleted recursively
        /// first, so its raw data, token, statistics and map images are all lost before the new
        /// folder is created.
        /// </summary>
        public string CreateTileEdsDataFolder(ITileLayer tileLayer, ITile tile)
        {
            string tileEdsDataFolder = GetTileEdsDataFolderPath(tileLayer, (uint)tile.Column, (uint)tile.Row);
            loggingService.LogInfo(GetType(),
                "Creating EDS data folder for " + tileLayer.IdentifyTileLayerAndTile(tile) + ": '" + tileEdsDataFolder + "'",
                nameof(CreateTileEdsDataFolder));
            if (directoryWrap.Exists(tileEdsDataFolder))
            {
                loggingService.LogTrace(GetType(), "Deleting old EDS data folder.", null,
                    nameof(CreateTileEdsDataFolder));
                directoryWrap.Delete(tileEdsDataFolder, true);
            }
            directoryWrap.CreateDirectory(tileEdsDataFolder);
            return tileEdsDataFolder;
        }

        /// <summary>
        /// Picks the map subfolder of the tile folder by map type; an enum value other than Count,
        /// Quant or Phase throws instead of giving a path.
        /// </summary>
        public string GetTileElementMapFolderPath(ITileLayer tileLayer, ITile tile, EdsMapType mapType)
        {
            string elementMapNode;
            switch (mapType)
            {
                case EdsMapType.Count:
                    elementMapNode = "CountMaps";
                    break;
                case EdsMapType.Quant:
                    elementMapNode = "QuantMaps";
                    break;
                case EdsMapType.Phase:
                    elementMapNode = "PhaseMaps";
                    break;
                default:
                    throw new Exception($"Unknown map type {mapType}");
            }
            string tileEdsDataFolder = GetTileEdsDataFolderPath(tileLayer, tile);
            return pathWrap.Combine(tileEdsDataFolder, elementMapNode);
        }

        /// <summary>
        /// Same path as GetTileElementMapFolderPath, but the folder is created when absent;
        /// existing contents are kept.
        /// </summary>
        public string GetOrCreateTileElementMapFolderPath(ITileLayer tileLayer, ITile tile, EdsMapType mapType)
        {
            string tileMapsFolder = GetTileElementMapFolderPath(tileLayer, tile, mapType);
            if (!directoryWrap.Exists(tileMapsFolder))
            {
                directoryWrap.CreateDirectory(tileMapsFolder);
            }
            return tileMapsFolder;
        }

        /// <summary>
        /// Builds the TIFF path for one element map, for example Count with atomic number 26 gives
        /// "Count_&lt;Element name of 26&gt;_26.tiff". If Element has no member for the number, the
        /// enum formats as the number itself.
        /// </summary>
        public string GetTileElementMapImagePath(ITileLayer tileLayer, ITile tile, int atomicNumber, EdsMapType mapType)
        {
            string tileMapsFolder = GetTileElementMapFolderPath(tileLayer, tile, mapType);
            string elementImageFileName = string.Format("{0}_{1}_{2}.tiff", mapType, (Element)atomicNumber, atomicNumber);
            return pathWrap.Combine(tileMapsFolder, elementImageFileName);
        }

        /// <summary>
        /// Removes the whole map-type subfolder with every element image in it; a missing folder is
        /// a no-op.
        /// </summary>
        public void DeleteTileElementMapFolder(ITileLayer tileLayer, ITile tile, EdsMapType mapType)
        {
            string tileMapsFolder = GetTileElementMapFolderPath(tileLayer, tile, mapType);
            if (directoryWrap.Exists(tileMapsFolder))
            {
                directoryWrap.Delete(tileMapsFolder, true);
            }
        }

        /// <summary>
        /// True when the tile folder exists, whether or not it holds any files.
        /// </summary>
        public bool CheckEdsData(ITileLayer tileLayer, ITile tile)
        {
            string tileEdsDataFolder = GetTileEdsDataFolderPath(tileLayer, (uint)tile.Column, (uint)tile.Row);
            return directoryWrap.Exists(tileEdsDataFolder);
        }

        /// <summary>
        /// Moves a tile's whole folder to the path computed for its new column and row, for example
        /// when tiles are renumbered. If the old folder is missing, nothing happens.
        /// </summary>
        public void MoveEdsData(ITileLayer tileLayer, string oldEdsDataFolder, uint newColumn, uint newRow)
        {
            if (!directoryWrap.Exists(oldEdsDataFolder))
            {
                return;
            }
            string newEdsDataFolder = GetTileEdsDataFolderPath(tileLayer, newColumn, newRow);
            directoryWrap.Move(oldEdsDataFolder, newEdsDataFolder);
        }

        /// <summary>
        /// Deletes the layer's entire ChemiSEM folder, including the tile-set statistics files and
        /// every tile folder; a missing folder is only logged.
        /// </summary>
        public void DeleteEdsData(ITileLayer tileLayer)
        {
            loggingService.LogTrace(GetType(), $"Deleting EDS data for {tileLayer.IdentifyTileLayerAndTile()}", null, nameof(DeleteEdsData));
            string tileLayerEdsDataFolderPath = GetTileLayerEdsDataFolderPath(tileLayer);
            loggingService.LogTrace(GetType(), $"EDS data path {tileLayerEdsDataFolderPath}", null, nameof(DeleteEdsData));
            if (directoryWrap.Exists(tileLayerEdsDataFolderPath))
            {
                directoryWrap.Delete(tileLayerEdsDataFolderPath, true);
                loggingService.LogTrace(GetType(), $"EDS data for {tileLayer.IdentifyTileLayerAndTile()} deleted", null, nameof(DeleteEdsData));
            }
            else
            {
                loggingService.LogTrace(GetType(), $"EDS data for not found", null, nameof(DeleteEdsData));
            }
        }

        /// <summary>
        /// Removes only the raw stream file of the tile; the token, statistics, metadata and map
        /// folders stay. The folder check guards against a missing folder, and the final log line
        /// is written in either case.
        /// </summary>
        public void DeleteTileEdsData(ITileLayer tileLayer, ITile tile)
        {
            loggingService.LogTrace(GetType(), $"Deleting EDS data for {tileLayer.IdentifyTileLayerAndTile(tile)}", null, nameof(DeleteTileEdsData));
            string tileEdsDataFolderPath = GetTileEdsDataFolderPath(tileLayer, tile);
            if (directoryWrap.Exists(tileEdsDataFolderPath))
            {
                string rawEdsDataFilePath = pathWrap.Combine(tileEdsDataFolderPath, rawEdsDataFileName);
                fileWrap.Delete(rawEdsDataFilePath);
            }
            loggingService.LogTrace(GetType(), $"EDS data for {tileLayer.IdentifyTileLayerAndTile(tile)} deleted", null, nameof(DeleteTileEdsData));
        }

        /// <summary>
        /// Reports which map kinds need no reprocessing. All three flags are false unless the token
        /// exists and its element list matches the requested one exactly. Past that, each flag
        /// takes its stored value, count also needs the same binning, and quant also needs the same
        /// quant and segmentation types. Phase needs only its flag. A missing node or a non-numeric
        /// element throws, which is logged and clears all flags.
        /// </summary>
        public void CheckEdsProcessingToken(ITileLayer tileLayer, ITile tile, IEdsAnalysisParameters edsAnalysisParameters, out bool countMapProcessed, out bool quantMapProcessed, out bool phaseMapProcessed)
        {
            string tokenPath = GetTokenPath(tileLayer, tile);
            if (fileWrap.Exists(tokenPath))
            {
                try
                {
                    XmlDocument tokenXmlDoc = new XmlDocument();
                    using (IFileStream tokenFileStream = fileWrap.OpenRead(tokenPath))
                    {
                        tokenXmlDoc.Load(tokenFileStream.StreamInstance);
                    }
                    
                    // Splits the stored list, so "26;29" becomes [26, 29]. SequenceEqual compares
                    // in order, so a request for [29, 26] counts as different and forces full
                    // reprocessing.
                    int[] tokenElements = tokenXmlDoc.DocumentElement.SelectSingleNode(ElementsNodeName).InnerText.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                    int[] requestedElements = edsAnalysisParameters.Elements.ToArray();
                    if (!tokenElements.SequenceEqual(requestedElements))
                    {
                        countMapProcessed = quantMapProcessed = phaseMapProcessed = false;
                        return;
                    }
                    // TryParse leaves a flag false when the text is not a boolean, so an
                    // unreadable flag means "not processed".
                    bool.TryParse(tokenXmlDoc.DocumentElement.SelectSingleNode(ProcessCountMapNodeName).InnerText, out countMapProcessed);
                    bool.TryParse(tokenXmlDoc.DocumentElement.SelectSingleNode(ProcessQuantMapNodeName).InnerText, out quantMapProcessed);
                    bool.TryParse(tokenXmlDoc.DocumentElement.SelectSingleNode(ProcessPhaseMapNodeName).InnerText, out phaseMapProcessed);
                    // An unparsable binning reads as 0, so the count map only stays valid if the
                    // requested binning is also 0.
                    int.TryParse(tokenXmlDoc.DocumentElement.SelectSingleNode(CountMapBinningNodeName).InnerText, out int countMapBinning);
                    countMapProcessed &= countMapBinning == edsAnalysisParameters.CountMapBinning;

                    // Failed enum parses give each enum's zero value, which still matches a
                    // request that uses that value.
                    Enum.TryParse(tokenXmlDoc.DocumentElement.SelectSingleNode(QuantMapsTypeNodeName).InnerText, out QuantMapsType quantMapsType);
                    Enum.TryParse(tokenXmlDoc.DocumentElement.SelectSingleNode(SegmentationTypeNodeName).InnerText, out SegmentationType segmentationType);
                    quantMapProcessed &= quantMapsType == edsAnalysisParameters.QuantMapsType && segmentationType == edsAnalysisParameters.SegmentationType;
                }
                catch (Exception e)
                {
                    loggingService.LogError(GetType(), "Error reading EDS processing token", e, nameof(CheckEdsProcessingToken));
                    countMapProcessed = quantMapProcessed = phaseMapProcessed = false;
                }
            }
            else
            {
                countMapProcessed = quantMapProcessed = phaseMapProcessed = false;
            }
        }

        /// <summary>
        /// Writes the token in the same node names and order the reader expects. Elements are
        /// joined with ";" in the order given, and booleans and enums use ToString, which
        /// bool.TryParse and Enum.TryParse read back. The file is overwritten, and the tile folder
        /// must already exist.
        /// </summary>
        public void CreateEdsProcessingToken(ITileLayer tileLayer, ITile tile, IEdsAnalysisParameters edsAnalysisParameters)
        {
            string tokenPath = GetTokenPath(tileLayer, tile);
            XmlDocument tokenXmlDoc = new XmlDocument();
            XmlNode rootNode = tokenXmlDoc.AppendChild(tokenXmlDoc.CreateNode(XmlNodeType.Element, "Parameters", null));
            rootNode.AppendChild(tokenXmlDoc.CreateElement(ElementsNodeName)).InnerText = string.Join(";", edsAnalysisParameters.Elements);
            rootNode.AppendChild(tokenXmlDoc.CreateElement(ProcessCountMapNodeName)).InnerText = edsAnalysisParameters.ProcessCountMap.ToString();
            rootNode.AppendChild(tokenXmlDoc.CreateElement(ProcessQuantMapNodeName)).InnerText = edsAnalysisParameters.ProcessQuantMap.ToString();
            rootNode.AppendChild(tokenXmlDoc.CreateElement(ProcessPhaseMapNodeName)).InnerText = edsAnalysisParameters.ProcessPhaseMap.ToString();
            rootNode.AppendChild(tokenXmlDoc.CreateElement(CountMapBinningNodeName)).InnerText = edsAnalysisParameters.CountMapBinning.ToString();
            rootNode.AppendChild(tokenXmlDoc.CreateElement(QuantMapsTypeNodeName)).InnerText = edsAnalysisParameters.QuantMapsType.ToString();
            rootNode.AppendChild(tokenXmlDoc.CreateElement(SegmentationTypeNodeName)).InnerText = edsAnalysisParameters.SegmentationType.ToString();
            using (IFileStream tokenFileStream = fileWrap.Create(tokenPath))
            {
                tokenXmlDoc.Save(tokenFileStream.StreamInstance);
            }
        }

        /// <summary>
        /// Deleting the token makes the next CheckEdsProcessingToken report all maps as
        /// unprocessed.
        /// </summary>
        public void RemoveEdsMapToken(ITileLayer tileLayer, ITile tile)
        {
            string tokenPath = GetTokenPath(tileLayer, tile);
            loggingService.LogTrace(GetType(), "Removing EDS processing token '" + tokenPath + "' for " + tileLayer.IdentifyTileLayerAndTile(tile), null, nameof(RemoveEdsMapToken));
            if (fileWrap.Exists(tokenPath))
            {
                fileWrap.Delete(tokenPath);
                loggingService.LogTrace(GetType(), "Token removed.", null, nameof(RemoveEdsMapToken));
            }
            else
            {
                loggingService.LogTrace(GetType(), "Token not found", null, nameof(RemoveEdsMapToken));
            }
        }

        /// <summary>
        /// Writes the tile's counts to its own folder, then rewrites the layer-wide tile-set file
        /// from the same statistics object.
        /// </summary>
        public void SaveAllStatistics(ITile tile, ITileLayer tileLayer, IEdsCountStatistics edsStatistics)
        {
            SaveTileStatistics(tile, tileLayer, edsStatistics);
            SaveTileSetStatistics(tileLayer, edsStatistics);
        }

        /// <summary>
        /// Stores only AcquiredCounts and CountsPerFrame; ReadTileStatistics reads the same two
        /// nodes back.
        /// </summary>
        private void SaveTileStatistics(ITile tile, ITileLayer tileLayer, IEdsCountStatistics edsStatistics)
        {
            string tileStatsPath = GetTileStatsPath(tileLayer, tile);
            XmlDocument tileStatsXmlDoc = new XmlDocument();
            XmlNode rootNode = tileStatsXmlDoc.AppendChild(tileStatsXmlDoc.CreateNode(XmlNodeType.Element, "Tile_Statistics", null));
            rootNode.AppendChild(tileStatsXmlDoc.CreateElement(AcquiredCountsNodeName)).InnerText =
                edsStatistics.EdsCounts.Tile.AcquiredCounts.ToString();
            rootNode.AppendChild(tileStatsXmlDoc.CreateElement(CountsPerFrameNodeName)).InnerText =
                edsStatistics.EdsCounts.Tile.CountsPerFrame.ToString();
            using (IFileStream tileStatsFileStream = fileWrap.Create(tileStatsPath))
            {
                tileStatsXmlDoc.Save(tileStatsFileStream.StreamInstance);
            }
        }

        /// <summary>
        /// One file per layer that is overwritten on every call, so it holds whatever the last
        /// caller passed, not an accumulation across tiles.
        /// </summary>
        public void SaveTileSetStatistics(ITileLayer tileLayer, IEdsCountStatistics edsStatistics)
        {
            string tileSetStatsPath = GetTileSetStatsPath(tileLayer, edsTileSetStatisticsFileName);
            XmlDocument tileSetStatsXmlDoc = new XmlDocument();
            XmlNode rootNode = tileSetStatsXmlDoc.AppendChild(tileSetStatsXmlDoc.CreateNode(XmlNodeType.Element, "TileSet_Statistics", null));
            rootNode.AppendChild(tileSetStatsXmlDoc.CreateElement(TileLayerGuidNodeName)).InnerText = edsStatistics.TileLayerGuid.ToString();
            rootNode.AppendChild(tileSetStatsXmlDoc.CreateElement(CountSumNodeName)).InnerText = edsStatistics.EdsCounts.TileSet.CountSum.ToString();
            rootNode.AppendChild(tileSetStatsXmlDoc.CreateElement(AverageCountsPerTileNodeName)).InnerText = edsStatistics.EdsCounts.TileSet.AverageCountsPerTile.ToString();
            using (IFileStream tileSetStatsFileStream = fileWrap.Create(tileSetStatsPath))
            {
                tileSetStatsXmlDoc.Save(tileSetStatsFileStream.StreamInstance);
            }
        }

        /// <summary>
        /// Writes the pyramid estimate plus acquired and complete sizes for the count, quant and
        /// phase maps and the raw data. Each value goes into its own element named prefix.suffix,
        /// and ReadEdsSizeEstimate looks up the same names.
        /// </summary>
        public void SaveSizeEstimates(ITileLayer tileLayer, IEdsSizeStatistics edsSizeEstimate)
        {
            string tileSetStatsPath = GetTileSetStatsPath(tileLayer, edsTileSetSizeStatisticsFileName);
            XmlDocument tileSetStatsSizeXmlDoc = new XmlDocument();
            XmlNode rootNode = tileSetStatsSizeXmlDoc.AppendChild(tileSetStatsSizeXmlDoc.CreateNode(XmlNodeType.Element, "TileSet_Size_Estimates", null));
            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(PyramidEstimateNodeName)).InnerText = edsSizeEstimate.PyramidEstimate.ToString();

            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(CountMapNodeName + '.' + AcquiredDataSizeNodeName)).InnerText =
                edsSizeEstimate.MapsEstimates[EdsMapType.Count].AcquiredDataSize.ToString();
            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(CountMapNodeName + '.' + CompleteSizeEstimateNodeName)).InnerText =
                edsSizeEstimate.MapsEstimates[EdsMapType.Count].CompleteSizeEstimate.ToString();

            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(QuantMapNodeName + '.' + AcquiredDataSizeNodeName)).InnerText =
                edsSizeEstimate.MapsEstimates[EdsMapType.Quant].AcquiredDataSize.ToString();
            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(QuantMapNodeName + '.' + CompleteSizeEstimateNodeName)).InnerText =
                edsSizeEstimate.MapsEstimates[EdsMapType.Quant].CompleteSizeEstimate.ToString();

            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(PhaseMapNodeName + '.' + AcquiredDataSizeNodeName)).InnerText =
                edsSizeEstimate.MapsEstimates[EdsMapType.Phase].AcquiredDataSize.ToString();
            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(PhaseMapNodeName + '.' + CompleteSizeEstimateNodeName)).InnerText =
                edsSizeEstimate.MapsEstimates[EdsMapType.Phase].CompleteSizeEstimate.ToString();

            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(RawDataNodeName + '.' + AcquiredDataSizeNodeName)).InnerText =
                edsSizeEstimate.RawDataEstimate.AcquiredDataSize.ToString();
            rootNode.AppendChild(tileSetStatsSizeXmlDoc.CreateElement(RawDataNodeName + '.' + CompleteSizeEstimateNodeName)).InnerText =
                edsSizeEstimate.RawDataEstimate.CompleteSizeEstimate.ToString();

            using (IFileStream tileSetStatsSizeFileStream = fileWrap.Create(tileSetStatsPath))
            {
                tileSetStatsSizeXmlDoc.Save(tileSetStatsSizeFileStream.StreamInstance);
            }
        }

        /// <summary>
        /// Merges three sources: layer-wide counts from the tile-set file, the tile's own counts
        /// from its statistics file, and the dead-time percentage from the tile's YAML metadata.
        /// Each source falls back to defaults independently.
        /// </summary>
        public IEdsCountStatistics ReadAllStatistics(ITileLayer tileLayer, ITile tile)
        {
            IEdsCountStatistics edsStatistics = ReadTileSetStatistics(tileLayer);
            edsStatistics.EdsCounts.Tile = ReadTileStatistics(tileLayer, tile);
            edsStatistics.DetectorDeadTime = ReadDetectorDeadTimePercentage(tileLayer, tile);
            return edsStatistics;
        }

        /// <summary>
        /// Returns a fresh EdsCountStatistics for the layer when the file is missing or any read
        /// fails. Values that only fail to parse are left at 0, or Guid.Empty for the layer id.
        /// </summary>
        private IEdsCountStatistics ReadTileSetStatistics(ITileLayer tileLayer)
        {
            string tileSetStatsPath = GetTileSetStatsPath(tileLayer, edsTileSetStatisticsFileName);
            IEdsCountStatistics edsStatistics = new EdsCountStatistics(tileLayer);
            if (fileWrap.Exists(tileSetStatsPath))
            {
                try
                {
                    XmlDocument tileSetStatsXmlDoc = new XmlDocument();
                    using (IFileStream tileSetStatsFileStream = fileWrap.OpenRead(tileSetStatsPath))
                    {
                        tileSetStatsXmlDoc.Load(tileSetStatsFileStream.StreamInstance);
                    }
                    // A corrupt GUID string reads as Guid.Empty instead of failing the whole read.
                    Guid.TryParse(tileSetStatsXmlDoc.DocumentElement.SelectSingleNode(TileLayerGuidNodeName).InnerText, out Guid tileLayerGuid);
                    long.TryParse(tileSetStatsXmlDoc.DocumentElement.SelectSingleNode(CountSumNodeName).InnerText, out long countSum);
                    long.TryParse(tileSetStatsXmlDoc.DocumentElement.SelectSingleNode(AverageCountsPerTileNodeName).InnerText, out long averageCountsPerTile);
                    edsStatistics.TileLayerGuid = tileLayerGuid;
                    edsStatistics.EdsCounts.TileSet.CountSum = countSum;
                    edsStatistics.EdsCounts.TileSet.AverageCountsPerTile = averageCountsPerTile;
                }
                catch (Exception e)
                {
                    loggingService.LogError(typeof(EdsStatisticsService), "Error reading EDS tile set statistics file", e, nameof(ReadTileSetStatistics));
                    edsStatistics = new EdsCountStatistics(tileLayer);
                }
            }
            else
            {
                return new EdsCountStatistics(tileLayer);
            }
            return edsStatistics;
        }

        /// <summary>
        /// Returns a TileCounts filled from the tile's statistics file. A missing file, a missing
        /// node or a read error gives a new TileCounts, and an unparsable number gives 0.
        /// </summary>
        public ITileCounts ReadTileStatistics(ITileLayer tileLayer, ITile tile)
        {
            string tileStatsPath = GetTileStatsPath(tileLayer, tile);
            ITileCounts tileCounts = new TileCounts();
            if (fileWrap.Exists(tileStatsPath))
            {
                try
                {
                    XmlDocument tileStatsXmlDoc = new XmlDocument();
                    using (IFileStream tileStatsFileStream = fileWrap.OpenRead(tileStatsPath))
                    {
                        tileStatsXmlDoc.Load(tileStatsFileStream.StreamInstance);
                    }
                    long.TryParse(tileStatsXmlDoc.DocumentElement.SelectSingleNode(AcquiredCountsNodeName).InnerText, out long acquiredCounts);
                    long.TryParse(tileStatsXmlDoc.DocumentElement.SelectSingleNode(CountsPerFrameNodeName).InnerText, out long countsPerFrame);
                    tileCounts.CountsPerFrame = countsPerFrame;
                    tileCounts.AcquiredCounts = acquiredCounts;
                    return tileCounts;
                }
                catch (Exception e)
                {
                    loggingService.LogError(typeof(EdsStatisticsService), string.Format("Error reading EDS tile statistics file for tile {0},{1}", tile.Row, tile.Column), e, nameof(ReadTileStatistics));
                    return new TileCounts();
                }
            }
            else
            {
                return new TileCounts();
            }
        }

        /// <summary>
        /// Reads metadata.yml in the tile folder. It expects a top-level "spectrum" mapping with
        /// "dead_time" and "real_time" scalars, which YamlDotNet's untyped deserializer yields as
        /// strings inside a Dictionary&lt;object, object&gt;. It returns the percentage, or 0 when
        /// the file, the key or a parsable value is missing.
        /// </summary>
        private double ReadDetectorDeadTimePercentage(ITileLayer tileLayer, ITile tile)
        {
            string tileStatsPath = GetTileEdsDataFolderPath(tileLayer, tile);
            string metaDataPath = pathWrap.Combine(tileStatsPath, "metadata.yml");
            if (fileWrap.Exists(metaDataPath))
            {
                try
                {
                    string yamlFileContent = fileWrap.ReadAllText(metaDataPath);
                    var deserializer = new DeserializerBuilder().Build();
                    var yamlObject = deserializer.Deserialize<Dictionary<string, object>>(yamlFileContent);

                    // A metadata file without a "spectrum" key falls through to return 0 without
                    // any log entry.
                    if (yamlObject.TryGetValue("spectrum", out object spectrumObj))
                    {
                        // The numbers are parsed with the invariant culture, so "0.05" reads
                        // correctly on machines that use a comma as the decimal separator.
                        if (spectrumObj is Dictionary<object, object> spectrumDictionary &&
                            spectrumDictionary.TryGetValue("dead_time", out object deadTimeObj) &&
                            spectrumDictionary.TryGetValue("real_time", out object realTimeObj) &&
                            double.TryParse(deadTimeObj as string, NumberStyles.Float, CultureInfo.InvariantCulture, out double deadTime) &&
                            double.TryParse(realTimeObj as string, NumberStyles.Float, CultureInfo.InvariantCulture, out double realTime))
                        {
                            // The ratio is rounded to four decimals before scaling, so the result
                            // has at most two decimals in percent: dead_time 0.05 and real_time 3
                            // give 0.016666…, which rounds to 0.0167 and becomes about 1.67.
                            return Math.Round(deadTime/realTime, 4) * 100;
                        }
                        else
                        {
                            loggingService.LogError(typeof(EdsStatisticsService), "Could not parse detector dead time or real time", null, nameof(ReadDetectorDeadTimePercentage));
                        }
                    }
                }
                catch (Exception e)
                {
                    loggingService.LogError(typeof(EdsStatisticsService),
                            "Could not access detector dead time. Parameter doesnt exist, or isnt available", e, nameof(ReadDetectorDeadTimePercentage));
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Mirrors SaveSizeEstimates: reads the nine values from their prefix.suffix elements into
        /// a new EdsSizeStatistics. A missing file gives defaults, a missing element throws and is
        /// caught to give defaults, and an unparsable value gives 0.
        /// </summary>
        public IEdsSizeStatistics ReadEdsSizeEstimate(ITileLayer tileLayer)
        {
            string tileSetStatsPath = GetTileSetStatsPath(tileLayer, edsTileSetSizeStatisticsFileName);
            IEdsSizeStatistics edsSizeStatistics = new EdsSizeStatistics();
            if (fileWrap.Exists(tileSetStatsPath))
            {
                try
                {
                    XmlDocument tileSetStatsSizeXmlDoc = new XmlDocument();
                    using (IFileStream tileSetStatsSizeFileStream = fileWrap.OpenRead(tileSetStatsPath))
                    {
                        tileSetStatsSizeXmlDoc.Load(tileSetStatsSizeFileStream.StreamInstance);
                    }
                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode(PyramidEstimateNodeName).InnerText, out long pyramidEstimate);

                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{CountMapNodeName}.{AcquiredDataSizeNodeName}").InnerText, out long countMapAcquired);
                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{CountMapNodeName}.{CompleteSizeEstimateNodeName}").InnerText, out long countMapEstimate);

                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{QuantMapNodeName}.{AcquiredDataSizeNodeName}").InnerText, out long quantMapAcquired);
                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{QuantMapNodeName}.{CompleteSizeEstimateNodeName}").InnerText, out long quantMapEstimate);

                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{PhaseMapNodeName}.{AcquiredDataSizeNodeName}").InnerText, out long phaseMapAcquired);
                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{PhaseMapNodeName}.{CompleteSizeEstimateNodeName}").InnerText, out long phaseMapEstimate);

                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{RawDataNodeName}.{AcquiredDataSizeNodeName}").InnerText, out long rawDataAcquired);
                    long.TryParse(tileSetStatsSizeXmlDoc.DocumentElement.SelectSingleNode($"{RawDataNodeName}.{CompleteSizeEstimateNodeName}").InnerText, out long rawDataEstimate);

                    edsSizeStatistics.RawDataEstimate.AcquiredDataSize = rawDataAcquired;
                    edsSizeStatistics.RawDataEstimate.CompleteSizeEstimate = rawDataEstimate;

                    edsSizeStatistics.PyramidEstimate = pyramidEstimate;

                    edsSizeStatistics.MapsEstimates[EdsMapType.Count].AcquiredDataSize = countMapAcquired;
                    edsSizeStatistics.MapsEstimates[EdsMapType.Count].CompleteSizeEstimate = countMapEstimate;

                    edsSizeStatistics.MapsEstimates[EdsMapType.Quant].AcquiredDataSize = quantMapAcquired;
                    edsSizeStatistics.MapsEstimates[EdsMapType.Quant].CompleteSizeEstimate = quantMapEstimate;

                    edsSizeStatistics.MapsEstimates[EdsMapType.Phase].AcquiredDataSize = phaseMapAcquired;
                    edsSizeStatistics.MapsEstimates[EdsMapType.Phase].CompleteSizeEstimate = phaseMapEstimate;
                    return edsSizeStatistics;
                }
                catch (Exception e)
                {
                    loggingService.LogError(typeof(EdsStatisticsService), "Error reading EDS tile set statistics file", e, nameof(ReadEdsSizeEstimate));
                    return new EdsSizeStatistics();
                }
            }
            else
            {
                return new EdsSizeStatistics();
            }
        }

        /// <summary>
        /// Path of the tile's count statistics file inside its tile folder.
        /// </summary>
        private string GetTileStatsPath(ITileLayer tileLayer, ITile tile)
        {
            string tileEdsDataFolderPath = GetTileEdsDataFolderPath(tileLayer, tile);
            return pathWrap.Combine(tileEdsDataFolderPath, edsTileStatisticsFileName);
        }

        /// <summary>
        /// Takes the file name as a parameter because the count and size tile-set files share the
        /// layer's ChemiSEM folder.
        /// </summary>
        private string GetTileSetStatsPath(ITileLayer tileLayer, string fileName)
        {
            string tileLayerEdsDataFolderPath = GetTileLayerEdsDataFolderPath(tileLayer);
            return pathWrap.Combine(tileLayerEdsDataFolderPath, fileName);
        }

        private string GetRawEdsDataPath(ITileLayer tileLayer, ITile tile)
        {
            string tileEdsDataFolderPath = GetTileEdsDataFolderPath(tileLayer, tile);
            return pathWrap.Combine(tileEdsDataFolderPath, rawEdsDataFileName);
        }

        /// <summary>
        /// Size in bytes of the tile's raw stream file, or 0 when it is absent or unreadable.
        /// </summary>
        public long GetRawEdsDataSizeForTile(ITileLayer tileLayer, ITile tile)
        {
            string tilePath = GetRawEdsDataPath(tileLayer, tile);
            return GetFileSize(tilePath);
        }

        /// <summary>
        /// The relative path is resolved against the layer's tiles location from the layers
        /// manager, not against the ChemiSEM folder.
        /// </summary>
        public long GetLayersDataSizeForTile(ITileLayer tileLayer, string path)
        {
            path = pathWrap.Combine(layersManagerService.GetTilesLocation(tileLayer), path);
            return GetFileSize(path);
        }

        /// <summary>
        /// Returns 0 both for a missing file and for a failure while reading its length, so callers
        /// cannot tell an empty file from an absent one.
        /// </summary>
        private long GetFileSize(string path)
        {
            if (!fileWrap.Exists(path))
            {
                return 0;
            }
            long filesize;
            try
            {
                // The size comes from a directly built FileInfoWrap, not the injected file
                // wrapper, so this step always reads the real file system.
                IFileInfo layerPathInformation = new FileInfoWrap(path);
                filesize = layerPathInformation.Length;
            }
            catch (Exception e)
            {
                loggingService.LogError(GetType(), "Could not get the size for raw EDS data", e, nameof(GetFileSize));
                filesize = 0;
            }
            return filesize;
        }

        /// <summary>
        /// Path of the processing token inside the tile folder, used by the check, create and
        /// remove methods.
        /// </summary>
        private string GetTokenPath(ITileLayer tileLayer, ITile tile)
        {
            string tileEdsDataFolderPath = GetTileEdsDataFolderPath(tileLayer, tile);
            return pathWrap.Combine(tileEdsDataFolderPath, edsProcessingTokenFileName);
        }

        /// <summary>
        /// Names the tile folder from one-based row, then column, each zero-padded to at least
        /// three digits: row 0 and column 4 give "Tile_001_005", and row 1234 gives "1235"
        /// unpadded. A null layer folder yields null.
        /// </summary>
        private string GetTileEdsDataFolderPath(ITileLayer tileLayer, uint column, uint row)
        {
            string tileLayerEdsDataFolderPath = GetTileLayerEdsDataFolderPath(tileLayer);
            return tileLayerEdsDataFolderPath == null ? null : pathWrap.Combine(tileLayerEdsDataFolderPath, $"Tile_{row + 1:D3}_{column + 1:D3}");
        }
    }
}
