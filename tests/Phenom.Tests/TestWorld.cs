/*
 * Builds the plug-in's instruments manager, microscope manager, EDS storage and job-execution
 * factory on Moq mocks of the host services, with files going to a new folder in the temp
 * directory. The image-data mock maps tile paths into that folder and copies each reported tile
 * there, so tests can check files by row, column and channel. DataCache is the parameter store
 * passed to the microscope manager, the execution factory and TileLayer, so parameters set on it
 * reach the jobs. Tests call ConnectToRunningSem for a connected instrument and TileLayer for
 * layers, and run engines on SameThread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Maps.Common.OpenCV;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Licensing.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Autofunctions;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Utils;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Moq;
using PhenomWorld.Net;
using Rendario.Applications.Perseus.Base.Types;
using SystemWrapper.IO;

namespace Phenom.Tests
{
    /// <summary>
    /// The Phenom managers and job parts joined as PhenomPlugin joins them, on host services that
    /// record calls, with a project folder in the temp directory.
    /// </summary>
    internal class TestWorld
    {
        public TestWorld()
        {
            // A new Guid in the folder name keeps each world's files apart from every other
            // test's.
            ProjectFolder = Path.Combine(Path.GetTempPath(), "phenom-" + Guid.NewGuid());
            Directory.CreateDirectory(ProjectFolder);
            Settings = new PhenomSettings();
            // DefaultValue.Mock on these host mocks makes members without a setup return mocks
            // instead of null.
            License = new Mock<ILicenseService> { DefaultValue = DefaultValue.Mock };
            // Keyed by PluginGuidHolder.Guid, which TileLayer also gives each layer as its
            // PluginGuid.
            DataCache = new TileLayerDataCache<PhenomAcquisitionParameters>(PluginGuidHolder.Guid);
            SystemLock = new Mock<ISystemLockService> { DefaultValue = DefaultValue.Mock };
            ImageData = new Mock<IImageDataService> { DefaultValue = DefaultValue.Mock };
            // Returns tile_{row}_{column}_{channel}.tiff in the project folder and ignores the
            // last two ints; row 0, column 1, channel 0 gives tile_0_1_0.tiff.
            ImageData.Setup(s => s.GetTileFilePath(It.IsAny<Guid>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>()))
                .Returns((Guid g, int r, int c, int ch, int p, int t) => Path.Combine(ProjectFolder, $"tile_{r}_{c}_{ch}.tiff"));
            // Copies the reported file under the same naming, overwriting any earlier copy. Here
            // the channel is the sixth argument, while GetTileFilePath takes it fourth.
            ImageData.Setup(s => s.TileAcquired(It.IsAny<string>(), It.IsAny<Guid>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>()))
                .Callback((string path, Guid g, int r, int c, int p, int ch, int t) => File.Copy(path, Path.Combine(ProjectFolder, $"tile_{r}_{c}_{ch}.tiff"), true));
            Layers = new Mock<ILayersManagerService> { DefaultValue = DefaultValue.Mock };
            Configuration = new Mock<IConfigurationProvider> { DefaultValue = DefaultValue.Mock };
            // Tile data and layer metadata both resolve to the project folder, which is where the
            // EDS-folder and metadata tests look.
            Configuration.Setup(c => c.GetTileLayerDataFolder(It.IsAny<ITileLayer>())).Returns(ProjectFolder);
            Configuration.Setup(c => c.GetLayerMetaDataFolder(It.IsAny<ILayerPluginInfo>())).Returns(ProjectFolder);
            Logging = new Mock<IMixedLoggingService>().Object;
            // The host registers its logging service where code without a locator finds it.
            Maps.Common.Services.MapsServices.Current.AddService(Logging);

            // Instruments reads and writes Settings, the object ConnectTests also hand to the
            // connect dialog, so a remembered connection can be checked on world.Settings.
            Instruments = new PhenomInstrumentsManager(Settings, License.Object);
            // The microscope manager gets the shared data cache; its notification and dialog
            // services are bare mocks.
            Microscope = new PhenomMicroscopeManager(SystemLock.Object, DataCache,
                new Mock<Maps.Plugins.Interfaces.Services.NotificationPopupService.INotificationPopupService>().Object,
                new Mock<Maps.Plugins.Interfaces.Services.DialogService.IDialogService>().Object);

            var path = new PathWrap();
            var file = new FileWrap();
            var directory = new DirectoryWrap();
            EdsStorage = new PhenomEdsDataStorageService(Configuration.Object, path, file, directory, Logging);
            // EDS tile data uses the same image-data mock and EDS storage that the execution
            // factory below receives.
            EdsTileData = new PhenomEdsTileDataService(ImageData.Object, EdsStorage, file, path, new OpenCV(), directory);
            ElementColors = new ElementColorsService(Settings);
            // Every execution created here works on this world's Microscope, DataCache, ImageData
            // and EDS services, so an engine given Executions acts on the state the test inspects.
            Executions = new JobExecutionFactory(Microscope, new TileStagePositionCalculator(), DataCache,
                new InterpolationFocusPlaneFactory(), new AutoFunctionsManager(), ImageData.Object, SystemLock.Object,
                new Mock<ILayerLockService> { DefaultValue = DefaultValue.Mock }.Object, Logging, new TileOrderCalculator(),
                new PhenomEdsAnalyzerFactory(Instruments, new EdsMapRegionCalculator()), EdsTileData, EdsStorage,
                path, directory, file, ElementColors);
        }

        public string ProjectFolder { get; }
        public PhenomSettings Settings { get; }
        public Mock<ILicenseService> License { get; }
        public TileLayerDataCache<PhenomAcquisitionParameters> DataCache { get; }
        public Mock<ISystemLockService> SystemLock { get; }
        public Mock<IImageDataService> ImageData { get; }
        public Mock<ILayersManagerService> Layers { get; }
        public Mock<IConfigurationProvider> Configuration { get; }
        public IMixedLoggingService Logging { get; }
        public PhenomInstrumentsManager Instruments { get; }
        public PhenomMicroscopeManager Microscope { get; }
        public PhenomEdsDataStorageService EdsStorage { get; }
        public PhenomEdsTileDataService EdsTileData { get; }
        public ElementColorsService ElementColors { get; }
        public JobExecutionFactory Executions { get; }
        /// <summary>
        /// Runs each job on the calling thread, so an engine's Start returns only after the job has
        /// ended.
        /// </summary>
        public IThreadPoolWrapper SameThread { get; } = new SameThreadPool();

        /// <summary>
        /// Starts a stand-in instrument on this machine, already in SEM mode (its SEM device in the
        /// given mode), and connects to it as the plug-in does.
        /// </summary>
        public PhenomStandInInstrument ConnectToRunningSem(SemMode semMode = SemMode.EbicDigital)
        {
            var instrument = PhenomStandInInstrument.Start("127.0.0.1");
            // Modes are set before connecting, so the managers meet an instrument already in SEM.
            // The caller receives the instrument, and the tests dispose it with using.
            instrument.InstrumentMode = InstrumentMode.Sem;
            instrument.OperationalMode = OperationalMode.Sem;
            // EbicDigital unless a test asks for another mode, as ConnectTests does with Live and
            // Idle.
            instrument.SemMode = semMode;
            Instruments.ConnectToConfiguredPhenom();
            Microscope.SetPhenom(Instruments.ConnectedPhenom);
            return instrument;
        }

        /// <summary>
        /// A Phenom tile layer of columns x rows tiles of the given pixel size, all queued.
        /// </summary>
        public Mock<ITileLayer> TileLayer(int columns, int rows, int pixels, double hfw)
        {
            var layer = new Mock<ITileLayer> { DefaultValue = DefaultValue.Mock };
            var guid = Guid.NewGuid();
            var tiles = new TileList();
            // Tiles are added row by row with settable Acquired (false) and Queued (true); a
            // two-column, one-row layer gives row 0 column 0, then row 0 column 1.
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                {
                    var tile = new Mock<ITile>();
                    tile.SetupGet(t => t.Row).Returns(r);
                    tile.SetupGet(t => t.Column).Returns(c);
                    tile.SetupProperty(t => t.Acquired, false);
                    tile.SetupProperty(t => t.Queued, true);
                    tiles.Add(tile.Object);
                }
            layer.SetupGet(l => l.Guid).Returns(guid);
            layer.SetupGet(l => l.PluginGuid).Returns(PluginGuidHolder.Guid);
            layer.SetupGet(l => l.Columns).Returns(columns);
            layer.SetupGet(l => l.Rows).Returns(rows);
            layer.SetupGet(l => l.Tiles).Returns(tiles);
            layer.SetupGet(l => l.TilePixelWidth).Returns(pixels);
            layer.SetupGet(l => l.TilePixelHeight).Returns(pixels);
            layer.SetupGet(l => l.TileHfw).Returns(Length.FromMeters(hfw));
            // Tiles are square, so vertical width equals horizontal width.
            layer.SetupGet(l => l.TileVfw).Returns(Length.FromMeters(hfw));
            // Total width is tile width times columns: 2 columns of 100 µm give 200 µm.
            layer.SetupGet(l => l.TotalHfw).Returns(Length.FromMeters(hfw * columns));
            layer.SetupGet(l => l.Origin).Returns(new Position(Length.Zero, Length.Zero, Length.Zero, Angle.FromRadians(0)));
            layer.SetupGet(l => l.ScanRotation).Returns(Angle.FromRadians(0));
            layer.SetupGet(l => l.DisplayName).Returns("Tile set");
            layer.SetupGet(l => l.TileAcquisitionOrder).Returns(TileAcquisitionOrder.Raster);
            var channels = new List<IChannelDefinition>();
            layer.SetupGet(l => l.ChannelDefinitions).Returns(channels);
            // Each CreateChannel call returns a new mock whose properties keep what is assigned.
            // AddChannel and ClearChannels change the list that ChannelDefinitions returns, so the
            // layer's channels reflect what the code under test adds.
            layer.Setup(l => l.CreateChannel(It.IsAny<ushort>(), It.IsAny<ushort>())).Returns(() =>
            {
                var channel = new Mock<IChannelDefinition>();
                channel.SetupAllProperties();
                return channel.Object;
            });
            layer.Setup(l => l.AddChannel(It.IsAny<IChannelDefinition>())).Callback((IChannelDefinition c) => channels.Add(c));
            layer.Setup(l => l.ClearChannels()).Callback(() => channels.Clear());
            // Lets code that looks the layer up by Guid reach this mock.
            Layers.Setup(s => s.FindLayer(guid)).Returns(layer.Object);

            // Seeds the cached parameters to match the layer: field width, a square resolution of
            // pixels by pixels and one frame. Tests change them later through
            // DataCache.GetParameters.
            var parameters = DataCache.GetOrCreateParameters(layer.Object);
            parameters.Hfw = hfw;
            parameters.Resolution = new ScanResolution(pixels, pixels);
            parameters.FrameCount = 1;
            return layer;
        }

        private class TileList : List<ITile>, ITileCollection
        {
            /// <summary>
            /// Looks a tile up by column then row; First throws InvalidOperationException when no
            /// tile matches.
            /// </summary>
            public ITile this[int column, int row] => this.First(t => t.Column == column && t.Row == row);
        }

        private class SameThreadPool : IThreadPoolWrapper
        {
            /// <summary>
            /// Calls the callback directly on the caller's thread, with a null state.
            /// </summary>
            public void RunJobFromThreadPool(WaitCallback waitCallback) => waitCallback(null);
        }
    }
}
