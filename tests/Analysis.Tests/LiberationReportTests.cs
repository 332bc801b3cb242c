/*
 * Builds a small SQLite measurement in memory from hand-written tables, then checks the liberation
 * and locking reports that SecondaryReportFactoryFactory computes over it. OpenMeasurement creates
 * the schema and inserts two compositional ranges with their densities. It then adds two particles
 * through AddParticle and wraps the still-open connection in an XRayDbContext. Execute is the
 * parameter-binding helper that both of them use. The first test reads quartz and pyrite results
 * by area; the second adds a reporting list with no groups and expects empty results.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Report.Query.Common.Calculations;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query;
using Welteren.Report.Query.Common.ReportingTypes;
using Xunit;

namespace Analysis.Tests
{
    public class LiberationReportTests
    {
        /// <summary>
        /// Lock handed to XRayDbContext; its Dispose does nothing, so the context can be built
        /// without any real lock.
        /// </summary>
        private sealed class NoLock : IDisposable
        {
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// Set once per test run. TileSet is the tile set that every particle belongs to. Quartz
        /// and Pyrite are the compositional range ids, and the tests reuse them as secondary list
        /// entry ids.
        /// </summary>
        private static readonly Guid TileSet = Guid.NewGuid(), Quartz = Guid.NewGuid(), Pyrite = Guid.NewGuid();

        /// <summary>
        /// Two particles of one tile set: one of quartz alone, one half quartz and half pyrite,
        /// each grain touching the background along its whole perimeter.
        /// </summary>
        private static XRayDbContext OpenMeasurement()
        {
            // BinaryGuid=True stores Guid values as binary. A :memory: database exists only while
            // this connection is open, so it is left open and handed to the context instead of
            // being closed.
            var connection = new SQLiteConnection("Data Source=:memory:;BinaryGuid=True");
            connection.Open();
            // Every column set is reduced. TileSets, Recipe, ReportingSecondaryList,
            // ReportingGroup and ReportingGroupEntry get no rows here; only the second test adds
            // one ReportingSecondaryList row.
            Execute(connection,
                "CREATE TABLE SolidSolution (Id GUID, Name TEXT); CREATE TABLE SolidSolutionCompositionalRangeDefinition (Id GUID, SolidSolutionId GUID);" +
                "CREATE TABLE SolidSolutionCompositionalRange (Id GUID, Name TEXT, SolidSolutionCompositionalRangeDefinitionId GUID); CREATE TABLE SumSpectrumMetadata (CompositionalRangeId GUID, Density REAL);" +
                "CREATE TABLE TileSets (Id GUID, ClassifiedRecipeId GUID); CREATE TABLE Recipe (Id GUID, UnclassifiedDensity REAL);" +
                "CREATE TABLE Particles (Id GUID, TileSetId GUID, Status TEXT); CREATE TABLE ParticleProperty (Id GUID, PixelArea REAL, PerimeterLength REAL);" +
                "CREATE TABLE ParticleCompositionProperty (Id GUID, Density REAL, Weight REAL); CREATE TABLE Grains (Id GUID, CompositionalRangeId GUID, ParticleId GUID);" +
                "CREATE TABLE GrainProperty (Id GUID, PixelArea REAL, PerimeterLength REAL); CREATE TABLE GrainAssociations (GrainId GUID, AssociatedGrainId GUID, AssociationLength REAL);" +
                "CREATE TABLE ReportingSecondaryList (Id GUID, DisplayName TEXT); CREATE TABLE ReportingGroup (Id GUID, ReportingSecondaryListId GUID, DisplayName TEXT, Colour TEXT);" +
                "CREATE TABLE ReportingGroupEntry (ReportingGroupId GUID, SolidSolutionCompositionalRangeId GUID);");
            // Each mineral gets its own solid solution and definition, plus one range named All
            // whose id is the Quartz or Pyrite field. Its density, 2.65 or 5.0, goes into
            // SumSpectrumMetadata under that range id.
            foreach (var (range, name, density) in new[] { (Quartz, "Quartz", 2.65), (Pyrite, "Pyrite", 5.0) })
            {
                Guid solidSolution = Guid.NewGuid(), definition = Guid.NewGuid();
                Execute(connection, "INSERT INTO SolidSolution VALUES (@p0, @p1)", solidSolution, name);
                Execute(connection, "INSERT INTO SolidSolutionCompositionalRangeDefinition VALUES (@p0, @p1)", definition, solidSolution);
                Execute(connection, "INSERT INTO SolidSolutionCompositionalRange VALUES (@p0, 'All', @p1)", range, definition);
                Execute(connection, "INSERT INTO SumSpectrumMetadata VALUES (@p0, @p1)", range, density);
            }

            // The first particle is one quartz grain of area 100. The second is a quartz grain and
            // a pyrite grain of area 50 each. Quartz therefore covers area fractions 1.0 and 0.5,
            // while pyrite only ever covers 0.5.
            AddParticle(connection, (Quartz, 100));
            AddParticle(connection, (Quartz, 50), (Pyrite, 50));
            return new XRayDbContext(connection, true, DbConnectMode.ReadOnly, new NoLock());
        }

        /// <summary>
        /// Writes one particle row with its property rows, then one grain, grain property and
        /// association row for each (range, area) pair.
        /// </summary>
        private static void AddParticle(IDbConnection connection, params (Guid Range, double Area)[] grains)
        {
            var particle = Guid.NewGuid();
            // The particle area is the sum of its grain areas, for example 50 + 50 = 100 for the
            // second particle.
            double area = grains.Sum(g => g.Area);
            Execute(connection, "INSERT INTO Particles VALUES (@p0, @p1, NULL)", particle, TileSet);
            // Perimeters are those of a square of the same area, 4·√area: area 100 gives 40, and
            // area 50 gives about 28.28.
            Execute(connection, "INSERT INTO ParticleProperty VALUES (@p0, @p1, @p2)", particle, area, 4 * Math.Sqrt(area));
            // The particle density is fixed at 3.0 and its weight is area × 3e-12, so a particle
            // of area 100 weighs 3e-10.
            Execute(connection, "INSERT INTO ParticleCompositionProperty VALUES (@p0, 3.0, @p1)", particle, area * 3e-12);
            foreach (var (range, grainArea) in grains)
            {
                var grain = Guid.NewGuid();
                Execute(connection, "INSERT INTO Grains VALUES (@p0, @p1, @p2)", grain, range, particle);
                Execute(connection, "INSERT INTO GrainProperty VALUES (@p0, @p1, @p2)", grain, grainArea, 4 * Math.Sqrt(grainArea));
                // The association length is the same 4·√area as the grain perimeter written just
                // above.
                Execute(connection, "INSERT INTO GrainAssociations VALUES (@p0, @p1, @p2)", grain, Guid.Empty, 4 * Math.Sqrt(grainArea));
            }
        }

        private static void Execute(IDbConnection connection, string sql, params object[] values)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i];
                    command.Parameters.Add(parameter);
                }

                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void LiberationAndLockingReportsOnAMeasurement()
        {
            using (var context = OpenMeasurement())
            {
                // Passes no secondary list id, whereas the second test passes the id of a list
                // with no groups.
                var reports = new SecondaryReportFactoryFactory(context, TileSet, null);
                // The range ids double as the secondary list entry keys used to look up the
                // results for each mineral.
                var quartz = StronglyTypedGuid<SecondaryListEntryId>.Create(Quartz);
                var pyrite = StronglyTypedGuid<SecondaryListEntryId>.Create(Pyrite);

                var liberation = reports.LiberationFactory.CalculateLiberation();
                var locking = reports.LockingFactory.CalculateLocking();

                Assert.Equal(2, liberation.ProcessedParticles.Count);
                var quartzByArea = liberation.Results[LiberationReportType.Area][quartz];
                // The keys 1.0 and 0.5 are the two quartz area fractions. Pyrite never reaches 1.0
                // because its only grain shares a particle with quartz.
                Assert.True(quartzByArea[1.0] > 0);
                Assert.True(quartzByArea[0.5] > 0);
                Assert.Equal(0, liberation.Results[LiberationReportType.Area][pyrite][1.0]);
                Assert.Equal(0, liberation.EmptyLiberationHistogram.Y.Sum());
                var pyriteLocking = locking.Results[LiberationReportType.Area].Summary[pyrite].Liberation;
                // Pyrite's only particle holds exactly one other mineral, so its binary locked
                // share is 1 to six decimal places.
                Assert.Equal(1, pyriteLocking[LockingLiberationCategory.BinaryLocked].Value, 6);
                Assert.True(locking.Results[LiberationReportType.Area].Summary[quartz].Liberation[LockingLiberationCategory.Liberated].Value > 0);
            }
        }

        [Fact]
        public void LiberationReportOfAListWithNoGroupsIsEmpty()
        {
            using (var context = OpenMeasurement())
            {
                var emptyList = Guid.NewGuid();
                Execute(context.DbConnection, "INSERT INTO ReportingSecondaryList VALUES (@p0, 'Empty')", emptyList);
                // A fresh tile set id matches no particle, and the new list has no ReportingGroup
                // rows. Both the area results and the empty histogram must therefore come out
                // empty.
                var reports = new SecondaryReportFactoryFactory(context, Guid.NewGuid(), StronglyTypedGuid<SecondaryListId>.Create(emptyList));

                var liberation = reports.LiberationFactory.CalculateLiberation();

                Assert.Empty(liberation.Results[LiberationReportType.Area]);
                Assert.Equal(0, liberation.EmptyLiberationHistogram.Y.Sum());
            }
        }
    }
}
