using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Utils;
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
        public ITile this[int column, int row] => this.Single(t => t.Column == column && t.Row == row);
    }

    /// <summary>
    /// The ChemiSem services as ChemiSemPlugin joins them, over a one-tile layer in a temporary project
    /// folder; host services are mocks.
    /// </summary>
    internal class Rig
    {
        public readonly string ProjectFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chemisem-project-" + Guid.NewGuid())).FullName;
        public readonly Mock<ILayersManagerService> LayersManager = new Mock<ILayersManagerService> { DefaultValue = DefaultValue.Mock };
        public readonly Mock<IConfigurationProvider> Configuration = new Mock<IConfigurationProvider> { DefaultValue = DefaultValue.Mock };
        public readonly Mock<IImageDataService> ImageData = new Mock<IImageDataService>();
        public readonly Mock<IMixedLoggingService> Logging = new Mock<IMixedLoggingService>();
        public readonly Mock<ITileLayer> Layer = new Mock<ITileLayer> { DefaultValue = DefaultValue.Mock };
        public readonly Mock<ITile> Tile = new Mock<ITile>();
        public readonly TileLayerDataCache<EdsParameters> Cache;
        public readonly EdsParameters Parameters = new EdsParameters { PerformEdsAcquisition = true };
        public readonly EdsParametersProvider ParametersProvider;
        public readonly EdsDataStorageService Storage;
        public readonly EdsStatisticsService Statistics;
        public readonly EdsChannelsManager Channels;
        public readonly TileSetNormalizationDataService Normalization;
        public readonly EdsTileProcessing TileProcessing;

        public Rig()
        {
            var guid = Guid.NewGuid();
            Tile.SetupAllProperties();
            Tile.Object.Acquired = true;
            Layer.As<IMultiChannelVisibleLayer>();
            Layer.SetupAllProperties();
            Layer.SetupGet(l => l.Guid).Returns(guid);
            Layer.SetupGet(l => l.DisplayName).Returns("Tile set");
            Layer.SetupGet(l => l.PluginGuid).Returns(PluginGuidsHolder.Guid);
            Layer.SetupGet(l => l.Columns).Returns(1);
            Layer.SetupGet(l => l.Rows).Returns(1);
            Layer.SetupGet(l => l.TilePixelWidth).Returns(512);
            Layer.SetupGet(l => l.TilePixelHeight).Returns(442);
            Layer.SetupGet(l => l.PixelFormat).Returns(System.Windows.Media.PixelFormats.Gray8);
            Layer.SetupGet(l => l.Tiles).Returns(new Tiles { Tile.Object });
            LayersManager.Setup(m => m.FindLayer(guid)).Returns(Layer.Object);
            LayersManager.Setup(m => m.GetTilesLocation(It.IsAny<ITileLayer>())).Returns(ProjectFolder);
            Configuration.Setup(c => c.GetTileLayerDataFolder(It.IsAny<ITileLayer>())).Returns(ProjectFolder);
            Parameters.EdsAnalysisParameters.Elements = new List<int> { 26, 14 };
            Parameters.EdsAnalysisParameters.SegmentationType = SegmentationType.Regular;

            Cache = new TileLayerDataCache<EdsParameters>(PluginGuidsHolder.Guid);
            Cache.SetParameters(Layer.Object, Parameters);
            ParametersProvider = new EdsParametersProvider(Cache, LayersManager.Object);
            var path = new PathWrap();
            var file = new FileWrap();
            Storage = new EdsDataStorageService(Configuration.Object, path, new DirectoryWrap(), file, Logging.Object, LayersManager.Object);
            Statistics = new EdsStatisticsService(Cache, Storage, new EdsPyramidEstimator(LayersManager.Object, Cache), Mock.Of<Maps.Common.PerseusBase.IJobDirector>(), Logging.Object, LayersManager.Object);
            Channels = new EdsChannelsManager(new ElementColorProvider(), LayersManager.Object, Logging.Object);
            Normalization = new TileSetNormalizationDataService(Storage, file, path, Channels, Logging.Object);
            TileProcessing = new EdsTileProcessing(Storage, Normalization, new SimulatedEdsAnalysisService(Logging.Object), Channels, ImageData.Object,
                new OpenCVUtils(Logging.Object), Statistics, path, file, Logging.Object);
        }

        public Guid LayerGuid => Layer.Object.Guid;
    }
}
