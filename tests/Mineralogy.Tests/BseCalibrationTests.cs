/*
 * Runs one BSE calibration end to end against a freshly migrated measurement database and a
 * SemApiStandIn stage, then checks the computed curve, the stored measurements, the stage position
 * and the image files. Reference percentages are read from the migrated database, three standard
 * locations are saved at X = 0.001, 0.002 and 0.003, and the stage's Brightness function turns the
 * current X back into a standard index. The curve is later fetched by tile-set id from the same
 * BseCalibrationService instance the auto function was given, so that instance carries the result
 * between the run and the assertions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Maps.Common.OpenCV;
using Maps.Host;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.SemInterop;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.SelveLix.Database;
using SystemWrapper.IO;
using Welteren.Utils.Common.Databases;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>
    /// BSE calibration before a tile: the stage visits each standard, the stand-in SEM scans it
    /// 10 percentage points darker than the standard's reference, and the curve put on the tile set
    /// brings the readings back to the references.
    /// </summary>
    public class BseCalibrationTests
    {
        [Fact]
        public void TheCurveFromTheStandardsReadingsMapsThemOntoTheirReferences()
        {
            var tileSetId = Guid.NewGuid();
            var dataFolder = TestKit.NewFolder("calibration");
            var factories = TestKit.XRayDbs();
            var dbFactory = factories.CreateFactoryForEmptyMeasurementDb(dataFolder);
            // Migration must come first: the reference dictionary below is filled from
            // BseCalibrationList, and any name in names that has no row there makes
            // references[...] throw KeyNotFoundException.
            dbFactory.MigrateToLatest();
            Dictionary<string, double> references;
            using (var db = dbFactory.Connect(DbConnectMode.Normal))
            {
                // ToDictionary throws if two reference rows share a name.
                references = db.BseCalibrationList.ToList().ToDictionary(r => r.Name, r => r.CalibratedBsePercent);
            }

            var names = new[] { "Quartz", "Chalcopyrite", "Galena" };
            var standards = new StandardsService(new StandardLocationsFileHandler(TestKit.SystemData(TestKit.NewFolder("standards")), new PathWrap(), new FileWrap(), new Maps.Mineralogy.Plugin.Services.DataContractSerializerWrapperFactory()));
            // Index i gives StageX 0.001 * (i + 1): Quartz 0.001, Chalcopyrite 0.002, Galena
            // 0.003, which the Brightness function below inverts.
            standards.SaveStandardLocations(new StandardLocations(names.Select((n, i) => new StandardLocation { StandardName = n, Index = i, StageX = 0.001 * (i + 1) }).ToList()));

            var sem = new SemMicroscope();
            // Brightness example: at X = 0.002 m, Round(0.002 / 0.001) - 1 = 1 picks Chalcopyrite;
            // with a reference of 50 % it returns Round(40 / 100 * 255) = 102. Rounding the index
            // absorbs floating-point error in the position, and an X outside 0.001 to 0.003 would
            // index past the names array.
            var stage = new SemApiStandIn(sem)
            {
                Brightness = p => (byte)Math.Round((references[names[(int)Math.Round(p.X.Value.Meters / 0.001) - 1]] - 10) / 100 * 255)
            };
            // Captured before the run so the last assertions can check that the stage came back to
            // where it started.
            var home = sem.CurrentStagePosition;
            var location = new Mock<IMineralogyTileSetDataLocationService>();
            // Points the auto function at dataFolder, so its measurements land in the database
            // dbFactory created and the final query can read them.
            location.Setup(l => l.GetDataLocationForTileLayer(tileSetId)).Returns(dataFolder);
            var positioning = new Mock<IStandardPositioningService>();
            positioning.Setup(p => p.GetCurrentStagePosition()).Returns(home);
            var settings = new Mock<IMineralogyPluginSettingsService>();
            settings.SetupGet(s => s.Settings.UseSimulatedResults).Returns(false);
            var calibration = new BseCalibrationService(new OpenCV(), new FileWrap());
            var layers = new Mock<ILayersManagerService>().Object;
            var autoFunction = new BseCalibrationAutoFunction(factories, location.Object, TestKit.Logging(), layers,
                TestKit.LayerData(layers), standards, calibration, settings.Object, positioning.Object, new FileWrap());
            // The SemApi object is not kept; registering the auto function with it is the only
            // link between the auto function and the stage.
            new SemApi(stage, stage, stage).ExternalAutoFunctionsService.RegisterExternalAutoFunction(autoFunction);

            autoFunction.Execute(tileSetId);

            var curve = calibration.GetLatestComputedCalibrationCurve(tileSetId);
            foreach (var name in names)
            {
                // Rebuilt exactly as the Brightness function builds it. Example: reference 50 %
                // gives reading 102, and the curve must return 127.5 ± 2, so anything from 125.5
                // to 129.5 passes.
                var reading = (byte)Math.Round((references[name] - 10) / 100 * 255);
                Assert.InRange(curve.GetCalibratedBse8Bit(reading), references[name] / 100 * 255 - 2, references[name] / 100 * 255 + 2);
            }
            using (var db = dbFactory.Connect(DbConnectMode.Normal))
            {
                // Both sides are sorted, so order is ignored, but the lists must match in length,
                // so each standard must have exactly one measurement row.
                Assert.Equal(names.OrderBy(n => n), db.BseCalibrationMeasurementList.Select(m => m.Reference.Name).ToList().OrderBy(n => n));
            }
            // Compares in metres to 9 decimal places.
            Assert.Equal(home.X.Value.Meters, sem.CurrentStagePosition.X.Value.Meters, 9);
            // The newest image path the stage recorded must no longer exist once the run has
            // finished.
            Assert.False(File.Exists(stage.Images.Last()));
        }
    }
}
