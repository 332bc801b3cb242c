/*
 * Builds a database that is migrated only up to an older version and writes rows into that older
 * schema with raw parameterized SQL. It then migrates the database to the latest version and
 * checks how the data came through. The checks cover particle weight built from two mineral
 * records of one grain, a Certification property keyed by a text id, and the IsEdsCalibrationRun
 * flag derived from calibration models. Execute and Scalar both go through Run, which opens a new
 * connection for each statement.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using FluentMigrator.Runner;
using Microsoft.Extensions.DependencyInjection;
using Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour;
using Rendario.Applications.SelveLix.Database;
using Welteren.Utils.Common.Databases;
using Xunit;

namespace Database.Tests
{
    /// <summary>Data written by an older version, carried through the migrations that came after it.</summary>
    public class MigrationDataTests
    {
        [Fact]
        public void ParticleWeightOfAGrainWithTwoMineralRecordsCountsBothAreas()
        {
            using (var temp = new TempDatabaseFolder())
            {
                // The schema stops at this version, so the inserts below can use its older tables
                // such as ModalMinRecords.
                var file = temp.CreateDbUpTo(202102251509);
                Guid tileSet = Guid.NewGuid(), particle = Guid.NewGuid(), grain = Guid.NewGuid(), solidSolution = Guid.NewGuid(), definition = Guid.NewGuid();
                Execute(file, "INSERT INTO TileSets (Id, SemType, BeamVoltageKeV, PixelSizeMicrons) VALUES (@p0, 'Quattro', 15, 1)", tileSet);
                Execute(file, "INSERT INTO Particles (Id, TileSetId, RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX, RegionBounds_MaxY) VALUES (@p0, @p1, 0, 0, 9, 9)", particle, tileSet);
                Execute(file, "INSERT INTO Grains (Id, ParticleId, RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX, RegionBounds_MaxY) VALUES (@p0, @p1, 0, 0, 9, 9)", grain, particle);
                Execute(file, "INSERT INTO SolidSolution (Id, Name) VALUES (@p0, 'Olivine')", solidSolution);
                Execute(file, "INSERT INTO SolidSolutionCompositionalRangeDefinition (Id, SolidSolutionId) VALUES (@p0, @p1)", definition, solidSolution);
                // Two ranges on the same grain: area 10 with density 2, and area 30 with density
                // 4. After migration the particle must total 40 area and 10·2 + 30·4 = 140 weight,
                // and 140 / 40 gives the density of 3.5.
                foreach (var (area, density) in new[] { (10.0, 2.0), (30.0, 4.0) })
                {
                    var range = Guid.NewGuid();
                    Execute(file, "INSERT INTO SolidSolutionCompositionalRange (Id, SolidSolutionCompositionalRangeDefinitionId, Name, Colour, EntireRangeFlag) VALUES (@p0, @p1, @p2, '#FF0000', 0)", range, definition, "Range " + area);
                    Execute(file, "INSERT INTO ModalMinRecords (Id, CompositionalRangeId, PixelArea, GreensArea, TileSetId, GrainId) VALUES (@p0, @p1, @p2, 0, @p3, @p4)", Guid.NewGuid(), range, area, tileSet, grain);
                    Execute(file, "INSERT INTO SumSpectrumMetadata (Id, CompositionalRangeId, TileSet_Id, TotalCounts, Density) VALUES (@p0, @p1, @p2, 0, @p3)", Guid.NewGuid(), range, tileSet, density);
                }

                var factory = temp.FactoryFactory.CreateFactoryForExistingMeasurementFilename(file);
                factory.MigrateToLatest();
                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    var weight = Assert.Single(context.ParticleCompositionProperties.ToList());
                    Assert.Equal(40, weight.PixelArea);
                    Assert.Equal(140, weight.Weight);
                    Assert.Equal(3.5, weight.Density);
                }
            }
        }

        [Fact]
        public void CertificationStoredUnderTheTextGuidOnlyKeepsItsValue()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var file = temp.CreateDbUpTo(201605241441);
                Guid mineral = Guid.NewGuid(), spectrum = Guid.NewGuid();
                // Bound as a string rather than a Guid, so the descriptor id is stored as text and
                // the spectrum property refers to it in that form.
                const string textGuid = "6371D28F-57AC-4F01-A49D-AD7E0A35C8BB";
                // Removes any Certification descriptor already present, so the text-keyed row is
                // the only one and the join in the check finds just it.
                Execute(file, "DELETE FROM PropertyDescriptor WHERE Name = 'Certification'");
                Execute(file, "INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata) VALUES (@p0, 'Certification', 1, '', 0, 0, 1, 0)", textGuid);
                Execute(file, "INSERT INTO Mineral (Id) VALUES (@p0)", mineral);
                Execute(file, "INSERT INTO MineralReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, Mineral_Id) VALUES (@p0, 'Quanta', 'XFlash 6 Series', 15, 0.01, 100, @p1)", spectrum, mineral);
                Execute(file, "INSERT INTO SpectrumProperty (Id, ValueBoolean, Spectrum_Id, PropertyDescriptor_Id) VALUES (@p0, 0, @p1, @p2)", Guid.NewGuid(), spectrum, textGuid);

                temp.FactoryFactory.CreateFactoryForExistingMeasurementFilename(file).MigrateToLatest();

                // ExecuteScalar returns the SQLite integer as a 64-bit value, hence 0L for the
                // stored ValueBoolean of 0.
                Assert.Equal(0L, Scalar(file, "SELECT sp.ValueBoolean FROM SpectrumProperty sp JOIN PropertyDescriptor pd ON pd.Id = sp.PropertyDescriptor_Id WHERE pd.Name = 'Certification' AND sp.Spectrum_Id = @p0", spectrum));
            }
        }

        [Fact]
        public void OnlyTileSetsWithACalibrationModelAreMarkedAsCalibrationRuns()
        {
            using (var temp = new TempDatabaseFolder())
            {
                // Built to an older version and then moved up with the runner to a version below
                // the migration that adds IsEdsCalibrationRun. The tables exist, but the column
                // does not yet when the rows are inserted.
                var file = temp.CreateDbUpTo(202108111232);
                using (var scope = ConfigurationService.CreateScopedServices(DBUtils.GetSQLiteConnectionString(file)))
                    scope.ServiceProvider.GetRequiredService<IMigrationRunner>().MigrateUp(202409301200);
                Guid calibrated = Guid.NewGuid(), plain = Guid.NewGuid();
                foreach (var tileSet in new[] { calibrated, plain })
                    Execute(file, "INSERT INTO TileSets (Id, SemType, BeamVoltageKeV, PixelSizeMicrons) VALUES (@p0, 'Quattro', 15, 1)", tileSet);
                // Only the first tile set gets a calibration model row, so only that tile set
                // should come out marked.
                Execute(file, "INSERT INTO EdsCalibrationModel (Id, TileSet_Id, CoefficientStore, ModelType, CalibrationType) VALUES (@p0, @p1, '1', 'PolynomialCurveFit', 'PeakPosition')", Guid.NewGuid(), calibrated);

                var factory = temp.FactoryFactory.CreateFactoryForExistingMeasurementFilename(file);
                factory.MigrateToLatest();
                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    Assert.True(context.TileSets.Single(t => t.Id == calibrated).IsEdsCalibrationRun);
                    Assert.False(context.TileSets.Single(t => t.Id == plain).IsEdsCalibrationRun);
                }
            }
        }

        /// <summary>
        /// Each call opens and closes its own connection, so every statement is committed before
        /// the next step runs.
        /// </summary>
        private static void Execute(string file, string sql, params object[] values) => Run(file, sql, values, c => c.ExecuteNonQuery());

        private static object Scalar(string file, string sql, params object[] values) => Run(file, sql, values, c => c.ExecuteScalar());

        private static T Run<T>(string file, string sql, object[] values, Func<SQLiteCommand, T> run)
        {
            using (var connection = new SQLiteConnection(DBUtils.GetSQLiteConnectionString(file)))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    for (var i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i]);
                    return run(command);
                }
            }
        }
    }
}
