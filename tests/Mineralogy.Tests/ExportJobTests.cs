using System;
using System.IO;
using System.Threading;
using Maps.Common.Utils;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Moq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData;
using SystemWrapper.IO;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>
    /// The export job engine on temporary folders: a tile set's data (files and BSE pyramid) goes
    /// through the staging area to the export location.
    /// </summary>
    public class ExportJobTests
    {
        [Fact]
        public void TheJobSavesTheStitchedDataCopiesThroughTheStagingAreaAndCleansItUp()
        {
            var source = TestKit.NewFolder("data");
            var staging = TestKit.NewFolder("staging");
            var export = TestKit.NewFolder("export");
            File.WriteAllText(Path.Combine(source, "measurement.db"), "rows");
            File.WriteAllText(Path.Combine(source, MapsBsePyramidInfo.SavedFileName), "pyramid info");
            Directory.CreateDirectory(Path.Combine(source, "pyramid"));
            File.WriteAllText(Path.Combine(source, "pyramid", "level0.tif"), "tile");

            var tileSet = TestKit.SemTileSet(Guid.NewGuid());
            tileSet.SetupGet(t => t.DisplayName).Returns("Ore A");
            var parameters = new MineralogyTileSetParameters { RelativePathToBseChannelPyramid = "pyramid" };
            var layerData = TestKit.LayerData(tileSet.Object, parameters);
            var location = new Mock<IMineralogyTileSetDataLocationService>();
            location.Setup(l => l.GetDataLocationForTileLayer(tileSet.Object, It.IsAny<IConfigurationProvider>())).Returns(source);
            var database = new Mock<INanominDatabaseService>();
            var pyramids = new Mock<IBseStitchedPyramidFinder>();
            pyramids.Setup(p => p.FindBsePyramidPath(tileSet.Object, "stitch")).Returns(Path.Combine(source, "pyramid"));
            var nanomin = new Mock<INanominAppService>();
            var directoryActions = new DirectoryActionFactory();
            var exporter = new MineralogyDataExporter(location.Object, new DirectoryWrap(), new Mock<IConfigurationProvider>().Object, layerData, new Mock<IMapsMineralogyDataFileHandler>().Object, directoryActions);
            var processes = new MineralogyExportProcessFactory(TestKit.Logging(), layerData, nanomin.Object, database.Object, pyramids.Object, new Mock<IPositionsCalculator>().Object, exporter, directoryActions);
            var settings = new Mock<IMineralogyPluginSettingsService>();
            settings.SetupGet(s => s.Settings.MineralogyExportStagingArea).Returns(staging);
            settings.SetupGet(s => s.Settings.MineralogyTileSetExportLocation).Returns(export);
            var exportService = new Mock<IMineralogyTileSetExportService>();
            exportService.Setup(e => e.CurrentExportLocationIsValid()).Returns(true);
            var engine = new MineralogyExportJobEngine(TestKit.Logging(), processes, settings.Object, new Mock<IDialogService>().Object, exportService.Object);
            var done = new ManualResetEventSlim();
            Exception error = null;
            engine.Completed += (s, e) => done.Set();
            engine.Error += (s, e) => { error = e.Exception; done.Set(); };

            engine.Start(new MineralogyExportJob(tileSet.Object, new Mock<IImageLayer>().Object, "stitch", null));

            Assert.True(done.Wait(30000));
            Assert.Null(error);
            Assert.Equal("rows", File.ReadAllText(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName, "measurement.db")));
            Assert.True(File.Exists(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName, MapsBsePyramidInfo.BsePyramidFolder, "level0.tif")));
            Assert.False(File.Exists(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName, MapsBsePyramidInfo.SavedFileName)));
            Assert.Empty(Directory.GetFileSystemEntries(staging));
            database.Verify(d => d.UpdateTileLayerEntryWithFinalResult(tileSet.Object, Path.Combine(source, "pyramid"), It.IsAny<CornerStagePosition[]>(), It.IsAny<FiducialPosition[]>()), Times.Once);
            // No recipe chosen: no classification is started.
            nanomin.Verify(n => n.TriggerClassification(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>()), Times.Never);
        }
    }
}
