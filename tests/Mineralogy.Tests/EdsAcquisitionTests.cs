/*
 * Drives the mineralogy acquisition code against databases and a simulated detector and
 * microscope, all built in new folders. InResourcesFolder wraps each test: it switches the process
 * working folder to a new root that holds a Resources folder and restores it afterwards.
 * ReferenceWithRecipe migrates a reference database, stores O, Si and Fe element spectra, then
 * calls WriteRecipe to add a quartz and iron recipe. Peaks synthesises every spectrum used, for
 * reference and measured data alike. The first test wires the full service graph for tile
 * acquisition. The other two build only the snapshot service, or an XRayProcessor fed with batches
 * by hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Maps.Common.OpenCV;
using Maps.Host;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Acquisition;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Common.SemInterop;
using Maps.Mineralogy.Plugin.Simulation;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.BseCalibration;
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using Rendario.Applications.SelveLix.Database;
using SystemWrapper.IO;
using Welteren.Utils.Common.Databases;
using Xunit;
using Element = Maps.Mineralogy.Plugin.Common.Element;
using XRaySpectrum = BrukerService.Interface.Types.XRaySpectrum;

namespace Mineralogy.Tests
{
    /// <summary>
    /// One tile's EDS acquisition with the simulated Bruker service: the reference database holds
    /// Si, O and Fe spectra for the simulator's configuration, the X-ray batch over the simulated
    /// BSE image's particles is classified into elements and lands in the tile's database, for
    /// each of three new tile sets in one project.
    /// </summary>
    public class EdsAcquisitionTests
    {
        /// <summary>
        /// Acquire is the test body and receives the new root folder.
        /// </summary>
        [Fact]
        public void TheTilesXRayBatchIsClassifiedIntoItsDatabase() => InResourcesFolder("eds", Acquire);

        /// <summary>
        /// A reference database update that arrives while a tile set's snapshot is taken waits for it,
        /// and the acquisition stays on the snapshot.
        /// </summary>
        [Fact]
        public void AnUpdateDuringTheSnapshotLeavesTheAcquisitionOnTheSnapshot() => InResourcesFolder("snapshot", root =>
        {
            var migrator = TestKit.Migrator();
            var liveTime = TestKit.LiveTime();
            var reference = new MineralReferenceDbContextFactory(migrator, liveTime);
            // The reference database must be migrated before any accessor factory opens it.
            reference.MigrateToLatest();
            var loaderFactory = TestKit.ReferenceLoaders();
            // The snapshot goes to the file name the service itself defines, inside the Resources
            // folder of the test root.
            var snapShot = new MeltetraDatabaseAccessorFactory(loaderFactory, new MineralReferenceDbContextFactory(migrator, liveTime, Path.Combine(root, "Resources", MeltetraDatabaseService.MeltetraSnapShotDBName)));
            var sync = new Mock<IMeltetraDatabaseSyncService>();
            // Set by the mocked Create, so the test can join the update thread after the snapshot.
            Thread update = null;
            var snapShotWhileUpdated = new Mock<IMeltetraDatabaseAccessorFactory>();
            // Create starts a thread that raises DbChanged, then spins until that thread is
            // blocked in WaitSleepJoin, that is, waiting on the snapshot. Only then does it build
            // the real snapshot accessor, so the update arrives while the snapshot is in progress.
            snapShotWhileUpdated.Setup(f => f.Create()).Returns(() =>
            {
                update = new Thread(() => sync.Raise(s => s.DbChanged += null, EventArgs.Empty));
                update.Start();
                while (!update.ThreadState.HasFlag(ThreadState.WaitSleepJoin))
                {
                    Thread.Sleep(1);
                }
                return snapShot.Create();
            });
            // The service reads live data through the reference accessor and takes snapshots
            // through the mocked factory.
            var meltetra = new MeltetraDatabaseService(true, TestKit.Logging(), new MeltetraDatabaseAccessorFactory(loaderFactory, reference), snapShotWhileUpdated.Object, sync.Object);

            meltetra.TakeMELTETRASnapShot();
            // Joining waits for the DbChanged handler to finish, so the update's effects are
            // complete before anything is counted.
            update.Join();
            int spectraAtSnapShot;
            using (var db = reference.Connect(DbConnectMode.Normal))
            {
                spectraAtSnapShot = db.ElementReferenceSpectra.Count();
                // Writes one more element spectrum (element 26, a 6.4 keV peak) into the live
                // database after the snapshot.
                db.ElementReferenceSpectra.Add(new ElementReferenceSpectrum(new SystemConfiguration("Apreo 2", "XFlash 6 Series", 20.0), 0.01, 96, Peaks((6.4, 1)).ToList(), 26));
                db.SaveChanges();
            }

            using (var db = meltetra.GetMeltetraDatabaseContext())
            {
                // The service's context must still show the snapshot's count, so the spectrum
                // added afterwards must not be visible.
                Assert.Equal(spectraAtSnapShot, db.ElementReferenceSpectra.Count());
            }
        });

        /// <summary>
        /// A long-count batch that cannot be processed (the detector answers the second pass with
        /// another channel count) fails the tile, instead of the tile being saved as complete without
        /// those points.
        /// </summary>
        [Fact]
        public void ALongCountBatchThatCannotBeProcessedFailsTheTile() => InResourcesFolder("longcount", _ =>
        {
            var logging = TestKit.Logging();
            var migrator = TestKit.Migrator();
            var liveTime = TestKit.LiveTime();
            // The reference holds the element spectra and the recipe that decides which points go
            // to long counts.
            var reference = ReferenceWithRecipe(migrator, liveTime, out var recipeName);
            var loaderFactory = TestKit.ReferenceLoaders();
            // No snapshot factory is given; only the live reference accessor is used.
            var meltetra = new MeltetraDatabaseService(true, logging, new MeltetraDatabaseAccessorFactory(loaderFactory, reference), null, new Mock<IMeltetraDatabaseSyncService>().Object);
            var bse = Path.Combine(TestKit.NewFolder("bse"), "bse.tif");
            // A 128 × 128 simulated BSE image saved to disk as the tile image the processor is
            // given.
            new BSEImageSimulator(new OpenCV()).SaveSimulatorImage(new System.Drawing.Size(128, 128), bse);
            // Calibration 0.01 and offset 96 match Peaks, so channel c reads as (c − 96) × 0.01
            // keV.
            var header = new XRaySpectrum { CalibrationLin = 0.01, ChannelOffset = 96 };
            var segmentation = new ImageProcessing.SampleSegmentation.SampleSegmentationSettings();
            // One centroid scan map with no particles, using the default grain segmentation
            // settings.
            var scanMaps = new List<IScanMap> { new CentroidScanMap(new List<Rendario.Applications.SelveLix.Database.ParticleReading.ParticleData>(), 5, segmentation.GrainSegmentationSettings, 0) };
            // A single X-ray point at (10, 10) with a 4 × 4 rectangle around it.
            var point = new List<XRayLocation> { new XRayLocation(new System.Drawing.Point(10, 10), new System.Drawing.Rectangle(8, 8, 4, 4), null) };
            // Built directly rather than through the factory. The microscope, detector and voltage
            // match the configuration the reference spectra were stored for.
            using (var processor = new XRayProcessor(logging, new AcquisitionDatabaseService(new XRayDbContextFactoryFactory(liveTime, migrator), logging), meltetra,
                new ElementClassifierFactory(), new MeasuredSpectrumFactoryBuilder(), new LongCountMineralJudgeFactory(loaderFactory, logging), new ImageProperties(),
                true, "Apreo 2", TestKit.NewFolder("tile"), header, segmentation, scanMaps, 0, 0, Guid.NewGuid(), 5, bse, 1, 4, "Apreo 2", BrukerDetectorType.XFlash6Series, 20,
                recipeName, new MineralogyTileSetParameters().ProcessingParameters.BackgroundThreshold, ScanningStrategy.Grid, Length.FromMeters(128e-6), _ => { }))
            {
                processor.StartProcessing(CancellationToken.None);

                // Iron at a fifth of the reference counts, under the recipe's 10 000 photons: queued for a long count.
                processor.QueueProcessingBatch(new ProcessingBatch(new XRayAcquisitionBatch(point, 5), new List<XRaySpectrum> { new XRaySpectrum { ChannelData = Peaks((6.4, 1)).Select(c => (int)Math.Round(c * 0.2)).ToArray() } }, header));
                // With every base batch marked as queued, IsBaseCountStillProcessing can drop to
                // false once this batch is done.
                processor.AllBaseCountBatchesAreQueued = true;
                while (processor.IsBaseCountStillProcessing)
                {
                    Thread.Sleep(10);
                }
                // The iron point must be the only point waiting for a long count.
                Assert.Single(processor.EdsLongCountManager.LongCountPointsToBeAcquired);
                // The long-count answer has 4096 zero channels, against the 2048 channels of the
                // first pass.
                processor.QueueLongCountProcessingBatch(new ProcessingBatch(new XRayAcquisitionBatch(point, 50), new List<XRaySpectrum> { new XRaySpectrum { ChannelData = new int[4096] } }, header));
                // Marking every batch as queued lets WaitForProcessingEnd return.
                processor.AllBatchesAreQueued = true;

                // A non-null result from WaitForProcessingEnd is the failure the tile must report.
                Assert.NotNull(processor.WaitForProcessingEnd());
            }
        });

        /// <summary>Runs the test in a new folder, with the Resources folder the plug-in keeps its snapshot in, as the working folder.</summary>
        private static void InResourcesFolder(string name, Action<string> test)
        {
            var root = TestKit.NewFolder(name);
            Directory.CreateDirectory(Path.Combine(root, "Resources"));
            // The previous working folder is restored in finally, so a failing test does not leave
            // the process in the temporary root.
            var workingFolder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(root);
            try
            {
                test(root);
            }
            finally
            {
                Directory.SetCurrentDirectory(workingFolder);
            }
        }

        private static void Acquire(string root)
        {
            var logging = TestKit.Logging();
            var migrator = TestKit.Migrator();
            var liveTime = TestKit.LiveTime();
            var reference = ReferenceWithRecipe(migrator, liveTime, out var recipeName);

            var settings = new Mock<IMineralogyPluginSettingsService>();
            // Simulated results and a simulated Bruker service, with no host addresses to connect
            // to.
            settings.SetupGet(s => s.Settings).Returns(new MineralogyPluginSettings { UseSimulatedResults = true, SimulateBruker = true, BrukerServiceHostIPs = new List<string>() });
            // The tileSets store returned here is where SetParameters stores each tile set's
            // parameters for the services built on layerData.
            var layerData = TestKit.LayerData(out var tileSets);
            var layers = new Mock<ILayersManagerService>();
            var location = new Mock<IMineralogyTileSetDataLocationService>();

            // Joined as MineralogyPlugin joins them.
            var loaderFactory = TestKit.ReferenceLoaders();
            var snapShot = new MineralReferenceDbContextFactory(migrator, liveTime, Path.Combine(root, "Resources", "MineralReferenceStandardSnapShot.db"));
            // The live and snapshot accessors share one loader factory and one migrator, each over
            // its own database.
            var meltetra = new MeltetraDatabaseService(true, logging, new MeltetraDatabaseAccessorFactory(loaderFactory, reference),
                new MeltetraDatabaseAccessorFactory(loaderFactory, snapShot), new Mock<IMeltetraDatabaseSyncService>().Object);
            var bruker = new BrukerConnectionService(logging, new BrukerServiceConnectionFactory(settings.Object, logging, meltetra), settings.Object);
            var imageProperties = new ImageProperties();
            var calibration = new BseCalibrationService(new OpenCV(), new FileWrap());
            var segmentation = new SegmentationSettingsFileHandlerService(new ImageProcessing.SampleSegmentation.SampleSegmentationSettingsFileHandler(), null, null, TestKit.NewFolder("seg"));
            var xrayDbs = new XRayDbContextFactoryFactory(liveTime, migrator);
            var acquisition = new AcquisitionService(bruker, new ImageCreationService(logging, reference, new ElementImageDrawer(), true, false), settings.Object, logging,
                new XRayAcquisitionFactory(logging, bruker, new LongAcquisitionDwellCalculator(), new LongAcquisitionBatchCalculator(), settings.Object),
                new XRayProcessorFactory(logging, settings.Object, new AcquisitionDatabaseService(xrayDbs, logging), meltetra, new ElementClassifierFactory(),
                    new MeasuredSpectrumFactoryBuilder(), new LongCountMineralJudgeFactory(loaderFactory, logging), location.Object, layerData, segmentation, imageProperties),
                meltetra, new BrukerDetectorPreparationFactory(logging, bruker, imageProperties),
                new ScanMapFactory(logging, layerData, new ParticlesFinder(), calibration, segmentation),
                new SystemConfigurationValidation(logging, settings.Object, meltetra), new XRayAcquisitionProgressTrackerFactory(), imageProperties, layerData);
            var images = new Mock<IImageDataService>();
            var simulator = new BSEImageSimulator(new OpenCV());
            var tileAcquisition = new MineralogyTileAcquisition(logging, layerData, images.Object, layers.Object, acquisition, settings.Object,
                simulator, new ElementColorService(logging, reference), new FileWrap(), calibration, imageProperties);
            var sem = new SemApiStandIn(new SemMicroscope());
            SemApi.Current = new SemApi(sem, sem, sem);
            // Wait blocks until the connection test has finished, so the simulated Bruker service
            // is ready before the first tile.
            bruker.TestBrukerConnection().Wait();

            // Three new tile sets in one project: each takes its own reference snapshot at its first tile.
            for (var n = 0; n < 3; n++)
            {
                var tileSetId = Guid.NewGuid();
                var tileFolder = TestKit.NewFolder("tile");
                // DefaultValue.Mock makes members without a setup return mocks instead of null.
                var tile = TestKit.SemTileSet(tileSetId, DefaultValue.Mock);
                tile.SetupGet(t => t.Columns).Returns(1);
                tile.SetupGet(t => t.Rows).Returns(1);
                // One tile, 128 µm wide over the 128-pixel simulated image, which is 1 µm per
                // pixel.
                tile.SetupGet(t => t.TileHfw).Returns(Length.FromMeters(128e-6));
                // A real list, so the BSE channel added below stays visible through the mock.
                tile.SetupGet(t => t.ChannelDefinitions).Returns(new List<IChannelDefinition>());
                var parameters = new MineralogyTileSetParameters { PerformEDSAcquisition = true };
                parameters.AcquisitionParameters.XRaySpacingInUm = 4;
                parameters.AcquisitionParameters.EDSDwellInMs = 5;
                parameters.ProcessingParameters.ScanningStrategy = ScanningStrategy.Grid;
                parameters.ProcessingParameters.NanominRecipe = recipeName;
                // The same parameters object is stored here and is still changed further down,
                // before Acquire runs.
                tileSets.SetParameters(tile.Object, parameters);
                layers.Setup(l => l.FindLayer(tileSetId)).Returns(tile.Object);
                location.Setup(l => l.GetDataLocationForTileLayer(tileSetId)).Returns(tileFolder);
                // BSE search ranges over the curve of the calibration before the tile, and Fe and Si maps to render.
                calibration.ComputeBseCalibrationCurve(tileSetId, new List<BseCalibrationMapping> { new BseCalibrationMapping(20, 10), new BseCalibrationMapping(90, 80) });
                parameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges = true;
                parameters.ProcessingParameters.BSESearchParameters.AddBSESearchRange(new BSESearchRange(0.5, 1, "Bright"));
                parameters.ProcessingParameters.RenderElements = new List<Element> { Element.Fe, Element.Si };
                // Adds a channel named BSE to the list the tile set's mock returns.
                tile.Object.ChannelDefinitions.Add(Mock.Of<IChannelDefinition>(c => c.DisplayName == "BSE"));
                var bse = Path.Combine(TestKit.NewFolder("bse"), "bse.tif");
                simulator.SaveSimulatorImage(new System.Drawing.Size(128, 128), bse);

                // The token cancels after two minutes, which bounds how long a stuck acquisition
                // can run.
                tileAcquisition.Acquire(tileSetId, 0, 0, new List<ISemImage> { new SemImage(bse, 0) }, new CancellationTokenSource(TimeSpan.FromMinutes(2)).Token);

                // The measurement database lives in the tile's data folder, as the location mock
                // returns it.
                using (var db = xrayDbs.CreateFactoryForMeasurementDb(tileFolder).Connect(DbConnectMode.Normal))
                {
                    Assert.NotEmpty(db.MeasuredPoints.ToList());
                    var elements = db.QuantifiedElements.Select(e => e.Element).Distinct().ToList();
                    Assert.NotEmpty(elements);
                    // Every quantified element must be one of the three with reference spectra: 8,
                    // 14 or 26.
                    Assert.Subset(new HashSet<int> { 8, 14, 26 }, new HashSet<int>(elements));

                    // The simulated detector answers one element's spectrum per point: iron's matches
                    // native iron, whose rule set asks for long counts; silicon's matches quartz.
                    int MainElement(MeasuredPoint p) => p.QuantifiedElements.OrderByDescending(e => e.Concentration).Select(e => e.Element).FirstOrDefault();
                    var points = db.MeasuredPoints.ToList();
                    Assert.Contains(points, p => p.IsLongAcquisition);
                    Assert.All(points.Where(p => MainElement(p) == 26), p => Assert.True(p.IsLongAcquisition));
                    Assert.All(points.Where(p => MainElement(p) == 14), p => Assert.False(p.IsLongAcquisition));
                }
                // The calibrated BSE image must have been reported for tile (0, 0) of this tile
                // set.
                images.Verify(i => i.TileAcquired(It.Is<string>(f => f.EndsWith("_calibrated.tiff")), tileSetId, 0, 0, 0, 1, 0, ""));
                // Element maps are reported by file name for both rendered elements, iron and
                // silicon.
                images.Verify(i => i.TileAcquired(It.Is<string>(f => f.Contains(" element Iron-")), tileSetId, 0, 0, 0, It.IsAny<int>(), 0, ""));
                images.Verify(i => i.TileAcquired(It.Is<string>(f => f.Contains(" element Silicon-")), tileSetId, 0, 0, 0, It.IsAny<int>(), 0, ""));
            }
        }

        /// <summary>The reference database with O, Si and Fe element spectra for the simulator's configuration, and the recipe of <see cref="WriteRecipe"/>.</summary>
        private static MineralReferenceDbContextFactory ReferenceWithRecipe(Rendario.Applications.SelveLix.Database.MigratorService.MigratorService migrator,
            SelveLixModel.LogicMigrations.MineralLiveTimeLogicMigration liveTime, out string recipeName)
        {
            var reference = new MineralReferenceDbContextFactory(migrator, liveTime);
            reference.MigrateToLatest();
            var configuration = new SystemConfiguration("Apreo 2", "XFlash 6 Series", 20.0);
            using (var db = reference.Connect(DbConnectMode.Normal))
            {
                // Pairs of atomic number and peak energy in keV, one Peaks spectrum of weight 1
                // each.
                foreach (var (z, keV) in new[] { (8, 0.525), (14, 1.74), (26, 6.4) })
                {
                    // Every element spectrum uses the same 0.01 calibration, offset 96 and
                    // configuration as the measured spectra, with live and real time both 1000.
                    db.ElementReferenceSpectra.Add(new ElementReferenceSpectrum(configuration, 0.01, 96, Peaks((keV, 1)).ToList(), z) { LiveTime = 1000, RealTime = 1000 });
                }
                db.SaveChanges();
            }
            // The recipe is written only after the element spectra are saved.
            recipeName = WriteRecipe(reference, configuration);
            return reference;
        }

        /// <summary>A spectrum of 2048 channels of 10 eV: Gaussian peaks at the given energies over a background of 5 counts.</summary>
        private static long[] Peaks(params (double KeV, double Weight)[] peaks) => Enumerable.Range(0, 2048)
            .Select(c => 5 + (long)peaks.Sum(p => p.Weight * 2000 * Math.Exp(-Math.Pow((c - 96) * 0.01 - p.KeV, 2) / 0.005))).ToArray();

        /// <summary>
        /// A recipe as a user writes it into the reference database: quartz with a measured
        /// reference spectrum, native iron synthesised from the element spectra and marked for long
        /// counts, each a Dana variety with its own solid solution.
        /// </summary>
        private static string WriteRecipe(MineralReferenceDbContextFactory reference, SystemConfiguration configuration)
        {
            using (var db = reference.Connect(DbConnectMode.Normal))
            {
                // Uses the grouping, palette and descriptors already present in the migrated
                // database. Single throws if any of them is missing or duplicated.
                var levels = db.MineralGroupingsList.Single(g => g.Name == "Dana classification").GroupingLevels.OrderBy(l => l.Order).ToList();
                var palette = db.PalettesList.Single(p => p.Name == "Default");
                var density = db.PropertyDescriptorsList.Single(d => d.Name == "Density");
                // The element maps' colours, read once from the first recipe's element palette.
                var elementPalette = db.ElementPalettes.Single(p => p.Name == "Default");
                // Silicon and iron get a colour in the element palette, which the rendered element
                // maps rely on.
                elementPalette.ElementColours.AddRange(new[] { 14, 26 }.Select(z => new ElementColour(z, new Welteren.Utils.Common.ColorHelpers.Color(200, 160, 40, 255))));
                var recipe = db.RecipesList.Add(new Recipe("Quartz and iron", palette, elementPalette));
                // Quartz's peak weights repeat its Si and O percentages. Iron has no stored
                // spectrum and is the only mineral marked for long counts.
                var minerals = new[]
                {
                    (Name: "Quartz", Density: 2.65, Components: new[] { ("Si", 46.7f), ("O", 53.3f) }, Spectrum: Peaks((1.74, 0.467), (0.525, 0.533)), LongCount: false),
                    (Name: "Iron", Density: 7.87, Components: new[] { ("Fe", 100f) }, Spectrum: (long[])null, LongCount: true),
                };
                foreach (var m in minerals)
                {
                    // Position is read before Add, from the minerals this context tracks so far,
                    // so each new mineral takes the next position.
                    var mineral = db.MineralsList.Add(new Mineral { Position = db.MineralsList.Local.Count });
                    var categories = new List<Category>();
                    // One category per grouping level, each a child of the one before and all
                    // named after the mineral. The mineral is attached to the deepest one.
                    foreach (var level in levels)
                    {
                        var category = new Category(m.Name, categories.LastOrDefault(), level);
                        // Each category gets a grey colour in the default palette.
                        category.ColorsPalettesList.Add(new ColorPaletteCategoryAssociation { Palette = palette, Category = category, Color = "#808080" });
                        categories.Add(category);
                    }
                    mineral.ListCategories.Add(categories.Last());
                    mineral.ListProperties.Add(new MineralProperty(density) { Value = m.Density });
                    foreach (var (symbol, percentage) in m.Components)
                    {
                        mineral.ListComponents.Add(new MineralComponent { ElementSymbol = symbol, Percentage = percentage });
                    }
                    if (m.Spectrum != null)
                    {
                        mineral.ListSpectrum.Add(new MineralReferenceSpectrum(configuration, 0.01, 96, m.Spectrum, null) { Mineral = mineral, LiveTime = 1000, RealTime = 1000 });
                    }
                    // The solid solution hangs under the second level's category, so the grouping
                    // needs at least two levels. Its only end member is the mineral itself.
                    var solidSolution = new SolidSolution(m.Name, categories[1]) { Series = false };
                    solidSolution.ListEndMembers.Add(mineral);
                    var ranges = new SolidSolutionCompositionalRangeDefinition(solidSolution);
                    // One range named "All" with a grey colour.
                    ranges.CompositionalRanges.Add(new CompositionalRange(ranges, "All", new Welteren.Utils.Common.ColorHelpers.Color(128, 128, 128, 255), true));
                    db.SolidSolutionCompositionalRangeList.Add(ranges);
                    db.SolidSolutionsList.Add(solidSolution);
                    // The rule set is linked from both the recipe and the mineral, and carries the
                    // long-count flag from the tuple.
                    var ruleSet = RuleSet.Create(recipe, mineral);
                    ruleSet.LongAcquisition = m.LongCount;
                    recipe.RuleSets.Add(ruleSet);
                    mineral.ListRuleSets.Add(ruleSet);
                }
                db.SaveChanges();
                return recipe.Name;
            }
        }
    }
}
