/*
 * Runs two scenarios on temporary folders. The export test builds an acquisition database in the
 * tile set's project folder, adds a measurement file, a pyramid-info file and a stitched BSE
 * pyramid, and starts MineralogyExportJobEngine over real process, database and exporter objects.
 * It then blocks until the engine's Completed or Error event fires and checks the export folder,
 * the emptied staging folder and the exported database. The resize test writes one measured point
 * into a tile set's database, builds a MineralogyTileSyncService that listens to a mocked layers
 * manager, raises a resize event and checks that both the point and its lookup row moved.
 */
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
using Maps.Mineralogy.Plugin.Plugin;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.BulkInsert;
using System.Linq;
using Welteren.Utils.Common.Databases;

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
            // The tile set's entry where its acquisition writes it: in the project, a folder named after the guid's first 8 characters.
            var project = TestKit.NewFolder("project");
            var tileSetId = Guid.NewGuid();
            // Guid.ToString() in its default format starts with 8 hex digits followed by a hyphen,
            // so the folder name is the guid's first group.
            var source = Directory.CreateDirectory(Path.Combine(project, tileSetId.ToString().Substring(0, 8))).FullName;
            var xrayDbs = TestKit.XRayDbs();
            var acquired = new AcquisitionDatabase(source, xrayDbs, TestKit.Logging());
            acquired.Initialize();
            // The tile-set entry is written between Initialize and CloseAndSave, so the database
            // is closed before the job reads the folder.
            acquired.CreateOrUpdateTileSetEntry(tileSetId, new SystemConfiguration("Apreo 2", "XFlash 6 Series", 20.0), 0.5, 0.13, 4, new BSEThresholdValue(), 1, 5, ScanningStrategy.Grid);
            acquired.CloseAndSave();
            var staging = TestKit.NewFolder("staging");
            var export = TestKit.NewFolder("export");
            // Its content is checked byte for byte in the export, so this file is copied as it is.
            File.WriteAllText(Path.Combine(source, "measurement.db"), "rows");
            // Written here so the test can assert it is left out of the exported data directory.
            File.WriteAllText(Path.Combine(source, MapsBsePyramidInfo.SavedFileName), "pyramid info");
            // The stitched BSE pyramid the host's stitching leaves in the project.
            var pyramid = Directory.CreateDirectory(Path.Combine(project, "stitch", "CH0")).FullName;
            File.WriteAllText(Path.Combine(pyramid, "level0.tif"), "tile");
            // The pyramid description is 1024 by 512 pixels in 512-pixel tiles, so two tiles
            // across and one down.
            File.WriteAllText(Path.Combine(pyramid, "pyramid.xml"), "<ImagePyramid ImageWidth='1024' ImageHeight='512' TileWidth='512' TileHeight='512' PixelWidthMeters='1e-7' PixelHeightMeters='1e-7'/>");

            var tileSet = TestKit.SemTileSet(tileSetId);
            // The display name becomes the folder under the export location and the exported tile
            // set's Description.
            tileSet.SetupGet(t => t.DisplayName).Returns("Ore A");
            var parameters = new MineralogyTileSetParameters();
            var layerData = TestKit.LayerData(tileSet.Object, parameters);
            var location = new Mock<IMineralogyTileSetDataLocationService>();
            // Matches any configuration provider, so the exporter's separate configuration mock
            // still resolves the source folder.
            location.Setup(l => l.GetDataLocationForTileLayer(tileSet.Object, It.IsAny<IConfigurationProvider>())).Returns(source);
            var configuration = new Mock<IConfigurationProvider>();
            configuration.Setup(c => c.GetPluginProjectFolder(MineralogyPlugin.PluginId)).Returns(project);
            var database = new NanominDatabaseService(new StitchingCalculator(new Mock<IStitchingService>().Object), new NanominLayerDataHelper(configuration.Object),
                new NanominDatabaseFactory(xrayDbs), new ImagePyramidReader(), new NanominBsePyramidInfo(), layerData);
            var pyramids = new Mock<IBseStitchedPyramidFinder>();
            // Only the pyramid name "stitch" is set up; the job below must be started with the
            // same name, or the mock returns null.
            pyramids.Setup(p => p.FindBsePyramidPath(tileSet.Object, "stitch")).Returns(pyramid);
            var nanomin = new Mock<INanominAppService>();
            var directoryActions = new DirectoryActionFactory();
            var exporter = new MineralogyDataExporter(location.Object, new DirectoryWrap(), new Mock<IConfigurationProvider>().Object, layerData, new Mock<IMapsMineralogyDataFileHandler>().Object, directoryActions);
            var processes = new MineralogyExportProcessFactory(TestKit.Logging(), layerData, nanomin.Object, database, pyramids.Object, new Mock<IPositionsCalculator>().Object, exporter, directoryActions);
            var settings = new Mock<IMineralogyPluginSettingsService>();
            settings.SetupGet(s => s.Settings.MineralogyExportStagingArea).Returns(staging);
            settings.SetupGet(s => s.Settings.MineralogyTileSetExportLocation).Returns(export);
            var exportService = new Mock<IMineralogyTileSetExportService>();
            // The export service reports a valid export location.
            exportService.Setup(e => e.CurrentExportLocationIsValid()).Returns(true);
            var engine = new MineralogyExportJobEngine(TestKit.Logging(), processes, settings.Object, new Mock<IDialogService>().Object, exportService.Object);
            var done = new ManualResetEventSlim();
            Exception error = null;
            // Both handlers set done, so a failing job ends the wait right away instead of running
            // out the 30-second timeout.
            engine.Completed += (s, e) => done.Set();
            engine.Error += (s, e) => { error = e.Exception; done.Set(); };

            engine.Start(new MineralogyExportJob(tileSet.Object, new Mock<IImageLayer>().Object, "stitch", null));

            // Wait returns false if neither event fires within 30 seconds.
            Assert.True(done.Wait(30000));
            Assert.Null(error);
            Assert.Equal("rows", File.ReadAllText(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName, "measurement.db")));
            // The stitched pyramid's files end up under BsePyramidFolder inside the exported data
            // directory.
            Assert.True(File.Exists(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName, MapsBsePyramidInfo.BsePyramidFolder, "level0.tif")));
            Assert.False(File.Exists(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName, MapsBsePyramidInfo.SavedFileName)));
            // The staging area must be empty once the copy has finished.
            Assert.Empty(Directory.GetFileSystemEntries(staging));
            // Opens the database in the exported data directory to check the description written
            // into it.
            using (var db = xrayDbs.CreateFactoryForMeasurementDb(Path.Combine(export, "Ore A", MineralogyDataExporter.DataDirectoryName)).Connect(DbConnectMode.Normal))
            {
                Assert.Equal("Ore A", db.TileSets.Single().Description);
            }
            // No recipe chosen: no classification is started.
            nanomin.Verify(n => n.TriggerClassification(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>()), Times.Never);
        }
    }

    /// <summary>A tile set with acquired data grown by the host: its saved points follow the tiles.</summary>
    public class TileSetResizeTests
    {
        [Fact]
        public void GrowingTheTileSetLeftAndDownShiftsTheSavedPointsAndTheirLookupByTheNewLeftColumns()
        {
            var project = TestKit.NewFolder("project");
            var tileSet = TestKit.SemTileSet(Guid.NewGuid());
            // Reports acquired tiles on a 3-by-2 grid.
            tileSet.SetupGet(t => t.HasAcquiredTiles).Returns(true);
            tileSet.SetupGet(t => t.Columns).Returns(3);
            tileSet.SetupGet(t => t.Rows).Returns(2);
            var configuration = new Mock<IConfigurationProvider>();
            configuration.Setup(c => c.GetPluginProjectFolder(MineralogyPlugin.PluginId)).Returns(project);
            var dataPath = new NanominLayerDataHelper(configuration.Object);
            var xrayDbs = TestKit.XRayDbs();
            // The database path comes from the same NanominLayerDataHelper the sync service is
            // given, so both use one file.
            var factory = xrayDbs.CreateFactoryForEmptyMeasurementDb(dataPath.GetDataPath(tileSet.Object));
            factory.MigrateToLatest();
            using (var context = factory.Connect(DbConnectMode.Write))
            using (var writer = new BatchAcquisitionWriter(context))
            {
                // One point in tile (0, 0); the test reads back only its tile coordinates.
                var point = MeasuredPoint.CreateNew(new System.Drawing.Point(0, 0), new System.Drawing.Point(12, 21), new System.Drawing.Rectangle(10, 20, 4, 4), new byte[4, 4, 1], null, 7, 0.5, 0.6);
                writer.EnqueueData(new[] { point }, new QuantifiedElement[0]);
            }
            var layers = new Mock<ILayersManagerService>();
            var tasks = new Mock<ITaskWrapper>();
            // Runs every started action inline and returns a completed task, so the database is
            // updated before Raise returns and the reads below see the change.
            tasks.Setup(t => t.StartNew(It.IsAny<Action>())).Callback<Action>(a => a()).Returns(System.Threading.Tasks.Task.CompletedTask);
            // The service is not stored; it stays reachable through its subscription to the layers
            // mock, which is what makes the raised event reach it. The null arguments are
            // collaborators this path does not use.
            new MineralogyTileSyncService(new NanominDatabaseService(null, dataPath, new NanominDatabaseFactory(xrayDbs), null, null, null), layers.Object, new Mock<IDialogService>().Object, tasks.Object);

            // Two columns added on the left, one row at the bottom.
            layers.Raise(l => l.TileLayerResized += null, new TileLayerResizedEventArgs(tileSet.Object, true, false, 1, 1));

            using (var context = factory.Connect(DbConnectMode.ReadOnly))
            {
                var point = context.MeasuredPoints.Single();
                // Tile (0, 0) becomes (2, 0): X moves by the two columns added on the left, and Y
                // stays 0 because the new row is added at the bottom.
                Assert.Equal((2, 0), (point.TileX, point.TileY));
                var lookup = context.MeasuredPointsLookup.Single();
                // The lookup row must shift the same way as the point itself.
                Assert.Equal((2, 0), (lookup.TileX, lookup.TileY));
            }
        }
    }
}
