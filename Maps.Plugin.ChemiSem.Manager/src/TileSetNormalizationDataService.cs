/*
 * Keeps per-tile normalization data for EDS maps in an XML file inside each tile's data folder,
 * and reads it back into in-memory lookups. Each file has a Normalization root with one section
 * per map type. Each section holds a Data list of per-element maximum intensities and
 * normalization factors, and a State list of per-element normalized flags. SetupNormalizationData
 * must create the file before StoreTileValues or SetNormalized, which open it with FileMode.Open.
 * Every file access runs under one lock object, and doubles are written and parsed under the
 * invariant culture. Reads come back as objects that answer lookups by tile, map type and atomic
 * number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using SystemInterface.IO;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class TileSetNormalizationDataService : ITileSetNormalizationDataService
    {
        /// <summary>
        /// Holds data for a whole tile layer as map type → tile → TileNormalizationData.
        /// GetTilSetNormalizationData fills it for acquired tiles only, and looking up a map or
        /// tile that was never added throws KeyNotFoundException.
        /// </summary>
        private class TileSetNormalizationData : ITileSetNormalizationData
        {
            private readonly ITileLayer tileLayer;

            private readonly Dictionary<EdsMapType, Dictionary<ITile, TileNormalizationData>> normalizationData;

            public TileSetNormalizationData(ITileLayer tileLayer)
            {
                this.normalizationData = new Dictionary<EdsMapType, Dictionary<ITile, TileNormalizationData>>();
                this.tileLayer = tileLayer;
            }

            public double GetTileMaxIntensityValue(ITile tile, int atomicNumber, EdsMapType mapType)
            {
                return this.normalizationData[mapType][tile].GetElementMaxIntensityValue(atomicNumber);
            }

            public double GetTileNormalizationFactor(ITile tile, int atomicNumber, EdsMapType mapType)
            {
                return this.normalizationData[mapType][tile].GetElementNormalizationFactor(atomicNumber);
            }

            public double GetMaximalTileSetNormalizationFactor(int atomicNumber, EdsMapType mapType)
            {
                // Considers only acquired tiles, matching what was loaded; with no acquired tiles,
                // Max throws InvalidOperationException. A tile lacking the element counts as 0.0,
                // e.g. factors 1.2, absent and 0.8 give 1.2.
                return this.tileLayer.Tiles.Where(tile =>tile.Acquired ).Select(tile => this.normalizationData[mapType][tile].GetElementNormalizationFactor(atomicNumber)).Max();
            }

            public double GetTileSetMaxIntensityValue(int atomicNumber, EdsMapType mapType)
            {
                // Takes the maximum across every tile stored for the map, with a missing element
                // counting as 0.0: values 120, absent and 340 give 340.
                return this.normalizationData[mapType].Values.Max(tnd => tnd.GetElementMaxIntensityValue(atomicNumber));
            }

            /// <summary>
            /// Creates the map's inner dictionary on first use. Adding the same tile twice for one
            /// map throws, since Dictionary.Add rejects duplicate keys.
            /// </summary>
            public void AddTileNormalizationData(EdsMapType mapType, ITile tile, IDictionary<int, double> tiletMaxIntensityValues, IDictionary<int, double> tileNormalizationFactors, IDictionary<int, bool> elementNormalizationStates)
            {
                if (!this.normalizationData.ContainsKey(mapType))
                {
                    this.normalizationData.Add(mapType, new Dictionary<ITile, TileNormalizationData>());
                }

                this.normalizationData[mapType].Add(tile, new TileNormalizationData(tiletMaxIntensityValues, tileNormalizationFactors, elementNormalizationStates));
            }

            public bool IsNormalized(ITile tile, int atomicNumber, EdsMapType mapType)
            {
                return this.normalizationData[mapType][tile].IsElementNormalized(atomicNumber);
            }

            public bool IsNormalized(ITile tile)
            {
                // True when any map type has any element flagged normalized for the tile. The tile
                // must be present in each map dictionary the check reaches before a match, or the
                // indexer throws.
                return this.normalizationData.Any(kv => kv.Value[tile].IsNormalized());
            }
        }

        /// <summary>
        /// Wraps the three dictionaries read for one tile and one map. The constructor keeps
        /// references to the given instances without copying them.
        /// </summary>
        private class TileNormalizationData : ITileNormalizationData
        {
            private readonly IDictionary<int, double> tileMaxValues;
            private readonly IDictionary<int, double> tileNormalizationFactors;
            private readonly IDictionary<int, bool> elementNormalizationStates;

            public TileNormalizationData(IDictionary<int, double> tileMaxValues, IDictionary<int, double> tileNormalizationFactors, IDictionary<int, bool> elementNormalizationStates)
            {
                this.tileMaxValues = tileMaxValues;
                this.tileNormalizationFactors = tileNormalizationFactors;
                this.elementNormalizationStates = elementNormalizationStates;
            }
 
            public double GetElementMaxIntensityValue(int atomicNumber)
            {
                double result;
                // An atomic number with no stored value yields 0.0 instead of throwing; the
                // normalization factor lookup below behaves the same way.
                return this.tileMaxValues.TryGetValue(atomicNumber, out result) ? result : 0.0;
            }

            public double GetElementNormalizationFactor(int atomicNumber)
            {
                double result;
                return this.tileNormalizationFactors.TryGetValue(atomicNumber, out result) ? result : 0.0;
            }

            public bool IsElementNormalized(int atomicNumber)
            {
                bool result;
                // TryGetValue leaves result false when the element has no state entry, so unknown
                // elements read as not normalized.
                this.elementNormalizationStates.TryGetValue(atomicNumber, out result);
                return result;
            }

            public bool IsNormalized()
            {
                return this.elementNormalizationStates.Any(kv => kv.Value);
            }
        }

        /// <summary>
        /// Names of the per-tile XML file and its nodes and attributes. Reading and writing both
        /// use these constants, so renaming one means existing files no longer match the lookups.
        /// </summary>
        private const string tileNormaliaztionInfoFileName = "tileNormalization.xml";
        private const string normalizationNode = "Normalization";
        private const string dataNodeName = "Data";
        private const string stateNodeName = "State";
        private const string elementNodeName = "Element";
        private const string atomicNumberAttribute = "Z";
        private const string maxIntensityAttribute = "MaxIntensityValue";
        private const string normalizationFactorAttribute = "NormalizationFactor";

        private const string normalizedAttribute = "Normalized";

        /// <summary>
        /// Serializes every load-modify-save of the tile files within this instance, so two calls
        /// never rewrite the same file at once.
        /// </summary>
        private readonly object lockObject = new object();

        private readonly IEdsDataStorageService edsDataStorageService;

        private readonly IFile fileWrap;
        private readonly IPath pathWrap;

        private readonly IEdsChannelsManager channelsManager;

        private readonly IMixedLoggingService loggingService;

        public TileSetNormalizationDataService(IEdsDataStorageService edsDataStorageService, IFile fileWrap, IPath pathWrap,
            IEdsChannelsManager channelsManager, IMixedLoggingService loggingService)
        {
            this.edsDataStorageService = edsDataStorageService;
            this.fileWrap = fileWrap;
            this.pathWrap = pathWrap;
            this.channelsManager = channelsManager;
            this.loggingService = loggingService;
        }

        /// <summary>
        /// Creates the tile's file with empty Quant, Count and Phase sections when it is absent.
        /// Otherwise it clears the Data and State of each map whose reset flag is set and rewrites
        /// the file. The reset flags have no effect on a newly created file.
        /// </summary>
        public void SetupNormalizationData(ITileLayer tileLayer, ITile tile, bool resetCountMap, bool resetQuantMap, bool resetPhaseMap)
        {
            var filePath = this.GetTileNormalizationInfoFilePath(tileLayer, tile);
            var xmlDocument = new XmlDocument();
            Action<EdsMapType> createMapContent = mapType =>
            {
                XmlNode mapNode = xmlDocument.DocumentElement.AppendChild(xmlDocument.CreateElement(mapType.ToString()));
                mapNode.AppendChild(xmlDocument.CreateElement(TileSetNormalizationDataService.dataNodeName));
                mapNode.AppendChild(xmlDocument.CreateElement(TileSetNormalizationDataService.stateNodeName));
            };
            // RemoveAll drops the children and any attributes of the Data and State nodes but
            // keeps the nodes, so later XPath lookups for the map still find them.
            Action<EdsMapType> deleteMapContent = mapType =>
            {
                xmlDocument.DocumentElement.SelectSingleNode(string.Format("{0}/{1}", mapType, TileSetNormalizationDataService.dataNodeName)).RemoveAll();
                xmlDocument.DocumentElement.SelectSingleNode(string.Format("{0}/{1}", mapType, TileSetNormalizationDataService.stateNodeName)).RemoveAll();
            };
            lock (this.lockObject)
            {
                if (!this.fileWrap.Exists(filePath))
                {
                    // CreateNew throws if the file already exists, so an existing file is never
                    // overwritten by this branch.
                    using (var fileStrem = this.fileWrap.Open(filePath, System.IO.FileMode.CreateNew))
                    {
                        xmlDocument.AppendChild(xmlDocument.CreateNode(System.Xml.XmlNodeType.Element, TileSetNormalizationDataService.normalizationNode, null));
                        createMapContent(EdsMapType.Quant);
                        createMapContent(EdsMapType.Count);
                        createMapContent(EdsMapType.Phase);
                        xmlDocument.Save(fileStrem.StreamInstance);
                    }
                }
                else
                {
                    using (var fileStrem = this.fileWrap.Open(filePath, System.IO.FileMode.Open))
                    {
                        xmlDocument.Load(fileStrem.StreamInstance);
                        if (resetCountMap) deleteMapContent(EdsMapType.Count);
                        if (resetQuantMap) deleteMapContent(EdsMapType.Quant);
                        if (resetPhaseMap) deleteMapContent(EdsMapType.Phase);
                        // Truncating after Load empties the file, so the saved document replaces
                        // the old text rather than being appended after it; each rewrite below
                        // does the same.
                        fileStrem.SetLength(0);
                        xmlDocument.Save(fileStrem.StreamInstance);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the State section of every map type in the files of all acquired tiles and leaves
        /// stored intensities and factors intact. Tiles without a file are skipped.
        /// </summary>
        public void ResetNormalizationState(ITileLayer tileLayer)
        {
            lock (this.lockObject)
            {
                foreach (var tile in tileLayer.Tiles)
                {
                    if (tile.Acquired)
                    {
                        var filePath = this.GetTileNormalizationInfoFilePath(tileLayer, tile);
                        if (this.fileWrap.Exists(filePath))
                        {
                            using (var fileStrem = this.fileWrap.Open(filePath, System.IO.FileMode.Open))
                            {
                                var xmlDocument = new XmlDocument();
                                xmlDocument.Load(fileStrem.StreamInstance);
                                // The //State XPath matches State nodes at any depth, so every map
                                // section is cleared in one pass.
                                foreach (XmlNode stateNode in xmlDocument.SelectNodes("//State"))
                                {
                                    stateNode.RemoveAll();
                                }
                                fileStrem.SetLength(0);
                                xmlDocument.Save(fileStrem.StreamInstance);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one Element entry with Z, MaxIntensityValue and NormalizationFactor to the map's
        /// Data section. The file must already exist. Each atomic number should be stored once per
        /// map after setup or a reset, because reading adds entries with Dictionary.Add, which
        /// throws on a repeated Z.
        /// </summary>
        public void StoreTileValues(ITileLayer tileLayer, ITile tile, int atomicNumber, EdsMapType mapType, double maxIntensity, double normalizationFactor)
        {
            lock (this.lockObject)
            {
                var filePath = this.GetTileNormalizationInfoFilePath(tileLayer, tile);
                var currentCulture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // The invariant culture writes doubles with a period as the decimal separator,
                    // e.g. 1234.5 becomes "1234.5" rather than "1234,5", matching how the values
                    // are parsed on reading. The finally block restores the caller's culture even
                    // if the write throws.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    using (var fileStrem = this.fileWrap.Open(filePath, System.IO.FileMode.Open))
                    {
                        var xmlDocument = new XmlDocument();
                        xmlDocument.Load(fileStrem.StreamInstance);
                        XmlNode node = xmlDocument.DocumentElement.SelectSingleNode(string.Format("{0}/{1}", mapType, TileSetNormalizationDataService.dataNodeName)).AppendChild(xmlDocument.CreateElement(TileSetNormalizationDataService.elementNodeName));
                        node.Attributes.Append(xmlDocument.CreateAttribute(atomicNumberAttribute)).Value = atomicNumber.ToString();
                        node.Attributes.Append(xmlDocument.CreateAttribute(maxIntensityAttribute)).Value = maxIntensity.ToString();
                        node.Attributes.Append(xmlDocument.CreateAttribute(normalizationFactorAttribute)).Value = normalizationFactor.ToString();
                        fileStrem.SetLength(0);
                        xmlDocument.Save(fileStrem.StreamInstance);
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                }
            }
        }
       
        /// <summary>
        /// Loads the data of every acquired tile for every EdsMapType value into one
        /// TileSetNormalizationData; tiles not acquired are left out. Each tile's file is read once
        /// per map type.
        /// </summary>
        public ITileSetNormalizationData GetTilSetNormalizationData(ITileLayer tileLayer)
        {
            lock (this.lockObject)
            {
                var result = new TileSetNormalizationData(tileLayer);
                var currentCulture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // Set here because ReadTileNormalizationData parses doubles with the thread's
                    // current culture.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    foreach (EdsMapType mapType in Enum.GetValues(typeof (EdsMapType)))
                    {
                        foreach (var tile in tileLayer.Tiles)
                        {
                            if (tile.Acquired)
                            {
                                IDictionary<int, double> tileMaxIntensityValues;
                                IDictionary<int, double> tileNormalizationFactors;
                                IDictionary<int, bool> elementNormalizationStates;
                                this.ReadTileNormalizationData(tileLayer, tile, mapType, out tileMaxIntensityValues, out tileNormalizationFactors, out elementNormalizationStates);
                                result.AddTileNormalizationData(mapType, tile, tileMaxIntensityValues, tileNormalizationFactors, elementNormalizationStates);
                            }
                        }
                    }
                    return result;
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                }
            }
        }

        /// <summary>
        /// Returns an object with empty dictionaries when the tile is null or not acquired, so its
        /// getters return 0.0 and false. Otherwise it reads the tile's file for the one map type.
        /// </summary>
        public ITileNormalizationData GetTileNormalizationData(ITileLayer tileLayer, ITile tile, EdsMapType mapType)
        {
            lock (this.lockObject)
            {
                var result = new TileNormalizationData(new Dictionary<int, double>(), new Dictionary<int, double>(), new Dictionary<int, bool>());
                var currentCulture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    if (tile != null && tile.Acquired)
                    {
                        IDictionary<int, double> tileMaxIntensityValues;
                        IDictionary<int, double> tileNormalizationFactors;
                        IDictionary<int, bool> elementNormalizationStates;
                        this.ReadTileNormalizationData(tileLayer, tile, mapType, out tileMaxIntensityValues, out tileNormalizationFactors, out elementNormalizationStates);
                        result = new TileNormalizationData(tileMaxIntensityValues, tileNormalizationFactors, elementNormalizationStates);
                    }
                    return result;
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                }
            }
        }

        /// <summary>
        /// Adds or updates the element's Normalized flag in the map's State section, stored as
        /// "True" or "False" so bool.Parse accepts it on reading. For the Quant map, it then copies
        /// the flag into the metadata of every Quant element channel of the layer, not only this
        /// tile's.
        /// </summary>
        public void SetNormalized(ITileLayer tileLayer, ITile tile, int atomicNumber, EdsMapType mapType, bool normalized)
        {
            lock (this.lockObject)
            {
                var filePath = this.GetTileNormalizationInfoFilePath(tileLayer, tile);
                using (var fileStrem = this.fileWrap.Open(filePath, System.IO.FileMode.Open))
                {
                    var xmlDocument = new XmlDocument();
                    xmlDocument.Load(fileStrem.StreamInstance);
                    XmlNode mapNode = xmlDocument.DocumentElement.SelectSingleNode(string.Format("{0}/{1}", mapType, TileSetNormalizationDataService.stateNodeName));
                    // An XPath such as Element[@Z='26'] finds an existing entry for the atomic
                    // number, so each element keeps at most one state entry per map.
                    XmlNode elementNode = mapNode.SelectSingleNode(string.Format("{0}[@{1}='{2}']", TileSetNormalizationDataService.elementNodeName, TileSetNormalizationDataService.atomicNumberAttribute, atomicNumber));
                    if (elementNode == null)
                    {
                        elementNode = mapNode.AppendChild(xmlDocument.CreateElement(TileSetNormalizationDataService.elementNodeName));
                        elementNode.Attributes.Append(xmlDocument.CreateAttribute(TileSetNormalizationDataService.atomicNumberAttribute)).Value = atomicNumber.ToString();
                        elementNode.Attributes.Append(xmlDocument.CreateAttribute(normalizedAttribute)).Value = normalized.ToString();
                    }
                    else
                    {
                        elementNode.Attributes[normalizedAttribute].Value = normalized.ToString();
                    }
                    fileStrem.SetLength(0);
                    xmlDocument.Save(fileStrem.StreamInstance);
                }
            }
            // This channel update runs after the lock is released, so it is not serialized with
            // the file operations.
            if (mapType == EdsMapType.Quant)
            {
                var channelsForMap = channelsManager.GetElementChannelsForMap(tileLayer, EdsMapType.Quant);
                foreach (var channel in channelsForMap)
                {
                    channel.Value.SetMetadata(normalizedAttribute, normalized.ToString());
                    channel.Value.ApplyChanges();
                }
            }
        }

        /// <summary>
        /// Fills three fresh dictionaries from the map's Data and State sections; a missing file
        /// only logs a warning and leaves them empty. A repeated Z within one section makes Add
        /// throw, and a missing attribute leaves the indexer null so parsing fails.
        /// </summary>
        private void ReadTileNormalizationData(ITileLayer tileLayer, ITile tile, EdsMapType map, out IDictionary<int, double> tileMaxIntensityValues, out IDictionary<int, double> tileNormalizationFactors, out IDictionary<int, bool> elementNormalizationStates)
        {
            tileMaxIntensityValues = new Dictionary<int, double>();
            tileNormalizationFactors = new Dictionary<int, double>();
            elementNormalizationStates = new Dictionary<int, bool>();
            var xmlDocument = new XmlDocument();
            var filePath = this.GetTileNormalizationInfoFilePath(tileLayer, tile);
            if (!this.fileWrap.Exists(filePath))
            {
                loggingService.LogWarning(GetType(), "Normalization data file expected for " + tileLayer.IdentifyTileLayerAndTile(tile) + ", but not found: '" + filePath + "'");
                return;
            }
            using (IFileStream fileStream = this.fileWrap.OpenRead(filePath))
            {
                xmlDocument.Load(fileStream.StreamInstance);
            }
            foreach (XmlNode node in xmlDocument.DocumentElement.SelectSingleNode(string.Format("{0}/{1}", map, TileSetNormalizationDataService.dataNodeName)).ChildNodes)
            {
                // int.Parse and double.Parse use the thread culture, which every caller sets to
                // invariant before calling.
                int atomicNumber = int.Parse(node.Attributes[TileSetNormalizationDataService.atomicNumberAttribute].Value);
                double maxIntensityValue = double.Parse(node.Attributes[TileSetNormalizationDataService.maxIntensityAttribute].Value);
                double normalizationFactor = double.Parse(node.Attributes[TileSetNormalizationDataService.normalizationFactorAttribute].Value);
                tileMaxIntensityValues.Add(atomicNumber, maxIntensityValue);
                tileNormalizationFactors.Add(atomicNumber, normalizationFactor);
            }
            foreach (XmlNode node in
                xmlDocument.DocumentElement.SelectSingleNode(
                    string.Format("{0}/{1}", map, stateNodeName))
                    .ChildNodes)
            {
                int atomicNumber = int.Parse(node.Attributes[atomicNumberAttribute].Value);
                bool normalized = bool.Parse(node.Attributes[normalizedAttribute].Value);
                elementNormalizationStates.Add(atomicNumber, normalized);
            }
        }

        /// <summary>
        /// Every method resolves the file path here, so all tiles' files share one name and differ
        /// only by folder.
        /// </summary>
        private string GetTileNormalizationInfoFilePath(ITileLayer tileLayer, ITile tile)
        {
            var tileFolderPath = this.edsDataStorageService.GetTileEdsDataFolderPath(tileLayer, tile);
            return this.pathWrap.Combine(tileFolderPath, tileNormaliaztionInfoFileName);
        }
    }
}
