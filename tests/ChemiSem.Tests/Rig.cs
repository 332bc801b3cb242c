/*
 * Builds, for each test, the ChemiSem services over a mocked layer of one tile, with files going
 * to a fresh temporary folder. The layer mock also acts as a multi-channel layer whose channel
 * groups and channel definitions live in two plain lists, so tests can read back what services add
 * or remove. The layers manager finds the layer by its Guid, and both it and the configuration
 * provider point every tile and data folder at the project folder. The services are built in order
 * (cache, parameters provider, storage, statistics, channels, normalization), and later ones take
 * earlier ones as arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Maps.Host;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Moq;
using SystemWrapper.IO;

namespace ChemiSem.Tests
{
    /// <summary>A tile layer's tiles, also found by column and row.</summary>
    internal class Tiles : List<ITile>, ITileCollection
    {
        /// <summary>
        /// Single throws unless exactly one tile has this column and row, so a missing or
        /// duplicated position fails the test rather than returning null.
        /// </summary>
        public ITile this[int column, int row] => this.Single(t => t.Column == column && t.Row == row);
    }

    /// <summary>
    /// The ChemiSem services as ChemiSemPlugin joins them, over a one-tile layer of the SEM plug-in in a
    /// temporary project folder; host services are mocks. The host's SEM plug-in stand-in is behind SemApi.Current.
    /// </summary>
    internal class Rig
    {
        public static readonly SemApiStandIn Sem = new SemApiStandIn(new SemMicroscope());

        static Rig()
        {
            SemApi.Current = new SemApi(Sem, Sem, Sem);
        }

        /// <summary>
        /// A new GUID-suffixed temp folder for each rig, so two rigs in one test never share EDS
        /// files.
        /// </summary>
        public readonly string ProjectFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chemisem-project-" + Guid.NewGuid())).FullName;
        /// <summary>
        /// DefaultValue.Mock makes unconfigured members return nested mocks instead of null, so
        /// services can call members the rig never set up.
        /// </summary>
        public readonly Mock<ILayersManagerService> LayersManager = new Mock<ILayersManagerService> { DefaultValue = DefaultValue.Mock };
        public readonly Mock<IConfigurationProvider> Configuration = new Mock<IConfigurationProvider> { DefaultValue = DefaultValue.Mock };
        public readonly Mock<IImageDataService> ImageData = new Mock<IImageDataService>();
        public readonly Mock<IMixedLoggingService> Logging = new Mock<IMixedLoggingService>();
        public readonly List<IChannelGroup> ChannelGroups = new List<IChannelGroup>();
        public readonly List<IChannelDefinition> ChannelDefinitions = new List<IChannelDefinition>();
        public readonly Mock<ITileLayer> Layer = new Mock<ITileLayer> { DefaultValue = DefaultValue.Mock };
        public readonly Mock<ITile> Tile = new Mock<ITile>();
        /// <summary>
        /// Holds the EDS parameters for each layer; the parameters provider and the statistics and
        /// pyramid services all read from this same instance.
        /// </summary>
        public readonly TileLayerDataCache<EdsParameters> Cache;
        public readonly EdsParameters Parameters = new EdsParameters { PerformEdsAcquisition = true };
        public readonly EdsParametersProvider ParametersProvider;
        public readonly EdsDataStorageService Storage;
        public readonly EdsStatisticsService Statistics;
        public readonly EdsChannelsManager Channels;
        public readonly TileSetNormalizationDataService Normalization;

        public Rig()
        {
            var guid = Guid.NewGuid();
            // SetupAllProperties makes the tile's properties store what is assigned, which the
            // next line relies on to keep Acquired true.
            Tile.SetupAllProperties();
            Tile.Object.Acquired = true;
            Layer.SetupAllProperties();
            // As must be called before Layer.Object is first read, because Moq cannot add an
            // interface to an object it has already created.
            var channels = Layer.As<IMultiChannelVisibleLayer>();
            channels.SetupGet(l => l.ChannelGroups).Returns(ChannelGroups);
            channels.SetupGet(l => l.ChannelDefinitions).Returns(ChannelDefinitions);
            channels.Setup(l => l.CreateChannelGroup()).Returns(() =>
            {
                var group = new Mock<IChannelGroup>();
                group.SetupAllProperties();
                // Returns evaluates Guid.NewGuid once when the setup runs, so each group keeps one
                // stable Guid while different groups get different ones.
                group.SetupGet(g => g.Guid).Returns(Guid.NewGuid());
                group.SetupGet(g => g.MetaData).Returns(new Dictionary<string, string>());
                return group.Object;
            });
            // Adding and removing through the layer edits ChannelGroups, so tests see the layer's
            // groups change.
            channels.Setup(l => l.AddChannelGroup(It.IsAny<IChannelGroup>())).Callback<IChannelGroup>(ChannelGroups.Add);
            channels.Setup(l => l.RemoveChannelGroup(It.IsAny<IChannelGroup>())).Callback<IChannelGroup>(g => ChannelGroups.Remove(g));
            channels.Setup(l => l.CreateChannel(It.IsAny<ushort>(), It.IsAny<ushort>())).Returns(() =>
            {
                var channel = new Mock<IChannelDefinition>();
                // One dictionary per channel serves both the Metadata getter and the SetMetadata
                // callback, so values written by SetMetadata are read back from Metadata.
                var metadata = new Dictionary<string, string>();
                channel.SetupAllProperties();
                channel.SetupGet(c => c.Guid).Returns(Guid.NewGuid());
                channel.SetupGet(c => c.Metadata).Returns(metadata);
                channel.Setup(c => c.SetMetadata(It.IsAny<string>(), It.IsAny<string>())).Callback<string, string>((k, v) => metadata[k] = v);
                return channel.Object;
            });
            channels.Setup(l => l.AddChannel(It.IsAny<IChannelDefinition>())).Callback<IChannelDefinition>(ChannelDefinitions.Add);
            Layer.SetupGet(l => l.Guid).Returns(guid);
            Layer.SetupGet(l => l.DisplayName).Returns("Tile set");
            // Marks the layer as belonging to the SEM plug-in.
            Layer.SetupGet(l => l.PluginGuid).Returns(Maps.Plugin.SEM.API.SemApi.SemPluginGuid);
            // One column by one row, matching the single tile given to Tiles below, whose 512 by
            // 442 size matches the scan resolution asserted in TemplateTests.
            Layer.SetupGet(l => l.Columns).Returns(1);
            Layer.SetupGet(l => l.Rows).Returns(1);
            Layer.SetupGet(l => l.TilePixelWidth).Returns(512);
            Layer.SetupGet(l => l.TilePixelHeight).Returns(442);
            Layer.SetupGet(l => l.PixelFormat).Returns(System.Windows.Media.PixelFormats.Gray8);
            Layer.SetupGet(l => l.Tiles).Returns(new Tiles { Tile.Object });
            // Only this layer's Guid is set up; with DefaultValue.Mock, lookups of other Guids
            // return a mock layer rather than null.
            LayersManager.Setup(m => m.FindLayer(guid)).Returns(Layer.Object);
            LayersManager.Setup(m => m.GetTilesLocation(It.IsAny<ITileLayer>())).Returns(ProjectFolder);
            Configuration.Setup(c => c.GetTileLayerDataFolder(It.IsAny<ITileLayer>())).Returns(ProjectFolder);
            // The lambda names its first, second and fourth arguments row, column and channel. For
            // example, row 0, column 0, channel 1 and extension ".tif" give "Tile_0_0_1.tif",
            // ignoring plane, time frame and info.
            ImageData.Setup(i => i.GetTileFilename(It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<string>(), It.IsAny<string>()))
                .Returns<int, int, int, int, int, string, string>((row, column, plane, channel, timeFrame, info, extension) => $"Tile_{row}_{column}_{channel}{extension}");
            // TemplateTests expects these two elements back, in this order, after a template round
            // trip.
            Parameters.EdsAnalysisParameters.Elements = new List<int> { 26, 14 };
            Parameters.EdsAnalysisParameters.SegmentationType = SegmentationType.Regular;

            Cache = new TileLayerDataCache<EdsParameters>(PluginGuidsHolder.Guid);
            // The layer's parameters are put in the cache before the provider over it is built.
            Cache.SetParameters(Layer.Object, Parameters);
            ParametersProvider = new EdsParametersProvider(Cache, LayersManager.Object);
            var path = new PathWrap();
            var file = new FileWrap();
            Storage = new EdsDataStorageService(Configuration.Object, path, new DirectoryWrap(), file, Logging.Object, LayersManager.Object);
            // The job director is a bare mock, so any jobs statistics hands to it are not run.
            Statistics = new EdsStatisticsService(Cache, Storage, new EdsPyramidEstimator(LayersManager.Object, Cache), Mock.Of<Maps.Common.PerseusBase.IJobDirector>(), Logging.Object, LayersManager.Object);
            Channels = new EdsChannelsManager(new ElementColorProvider(), LayersManager.Object, Logging.Object);
            // Normalization shares this rig's storage and channels manager, so it sees the same
            // folders and channel definitions.
            Normalization = new TileSetNormalizationDataService(Storage, file, path, Channels, Logging.Object);
        }

        public Guid LayerGuid => Layer.Object.Guid;

        /// <summary>A tile's EDS data as the engine reads it: its counts (x, y, atomic number) and the beam's metadata.</summary>
        public static void WriteEdsData(string folder, params (ushort X, ushort Y, byte Z)[] counts)
        {
            // Writes the beam metadata next to the counts, one key=value pair per line.
            File.WriteAllText(Path.Combine(folder, "metadata.txt"), "BeamEnergy=20\nOverVoltage=1.5\n");
            // Each count becomes five bytes: X and Y as two bytes each in BitConverter's machine
            // byte order, then Z as one byte. On a little-endian machine, (1, 2, 26) gives 01 00
            // 02 00 1A.
            var bytes = counts.SelectMany(c => BitConverter.GetBytes(c.X).Concat(BitConverter.GetBytes(c.Y)).Concat(new[] { c.Z })).ToArray();
            // The data file is named as TileAnalysis names it.
            File.WriteAllBytes(folder + "\\" + "stream.ced", bytes);
        }
    }
}
