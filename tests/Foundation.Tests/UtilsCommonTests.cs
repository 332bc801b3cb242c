/*
 * Checks several shared utility libraries: chemical formula parsing, the periodic table's line
 * energies, DBSCAN clustering, the compression codecs, a background work pump, and SQLite database
 * creation through a migration. Each test builds its inputs, makes one library call and asserts on
 * the result. Only the database test touches disk. It works in a new temporary folder that is
 * deleted at the end, and the two nested classes serve only that test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.Compression;
using Welteren.Utils.Common.Clustering;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.QSUtils;
using Welteren.Utils.Common.System;
using Xunit;

namespace Foundation.Tests
{
    public class UtilsCommonTests
    {
        [Fact]
        public void ParseChemicalFormula_CountsAtomsPerElement_AndRejectsMalformedFormula()
        {
            var parser = new ChemicalFormulaParser();

            // The parser keys its result by element objects, so projecting the keys to symbols
            // lets the result be compared with a plain dictionary.
            var ilmenite = parser.ParseChemicalFormula("FeTiO3").ToDictionary(e => e.Key.Symbol, e => e.Value);
            // A bracketed group is multiplied by its count: O = 4 + 1 × 2 = 6 and H = 2 × 2 = 4,
            // which the next assertions check.
            var gypsum = parser.ParseChemicalFormula("CaSO4(H2O)2").ToDictionary(e => e.Key.Symbol, e => e.Value);

            Assert.Equal(new Dictionary<string, double> { ["Fe"] = 1, ["Ti"] = 1, ["O"] = 3 }, ilmenite);
            Assert.Equal(6, gypsum["O"]);
            Assert.Equal(4, gypsum["H"]);
            // An unbalanced bracket with failOnError set is expected to throw, and any exception
            // type satisfies the assertion.
            Assert.ThrowsAny<Exception>(() => parser.ParseChemicalFormula("Fe2(O3", failOnError: true));
        }

        [Fact]
        public void ElementEnergies_VanadiumHasItsOwnLLines()
        {
            // Element 23 is vanadium. Its L-line A1 and B1 values are compared as one tuple, so
            // both must match.
            var vanadium = QSPeriodicTable.GetElement(23).Energy.L;

            Assert.Equal((511.3, 519.2), (vanadium.A1, vanadium.B1));
        }

        /// <summary>
        /// Builds a test point at (x, y). The other constructor arguments are a fixed 100 and the
        /// coordinates truncated to int.
        /// </summary>
        private static DbScanPointBse Point(double x, double y) => new DbScanPointBse(x, y, 100, (int)x, (int)y);

        [Fact]
        public void DbScan_FindsTwoSeparatedGroups_AndMarksTheOutlierAsNoise()
        {
            var groupA = new[] { Point(0, 0), Point(1, 0), Point(0, 1), Point(1, 1) };
            var groupB = new[] { Point(50, 50), Point(51, 50), Point(50, 51), Point(51, 51) };
            var outlier = Point(200, 0);
            var points = groupA.Concat(groupB).Concat(new[] { outlier }).ToList();

            // Corners of a unit square are at most √2 ≈ 1.41 apart, inside eps 2, so each group is
            // dense. The groups are 50√2 apart and the outlier is 149 or more from anything, so it
            // must end up as noise under key -1.
            var clusters = DbScanClustering<DbScanPointBse>.GetClusters(points, eps: 2, minPts: 3);

            Assert.Equal(9, points.Count);
            Assert.Equal(new[] { -1, 1, 2 }, clusters.Keys.OrderBy(k => k));
            // Sequence equality also compares order, so each cluster must list its points in input
            // order.
            Assert.Equal(groupA, clusters[1]);
            Assert.Equal(groupB, clusters[2]);
            Assert.Equal(new[] { outlier }, clusters[-1]);
        }

        [Fact]
        public void DbScan_KeepsAChainListedOutOfOrderInOneCluster()
        {
            // Points lie 1 apart, but the list starts at the far end (4,0), so the cluster can
            // only be completed by expanding through neighbours, not by reading the list in order.
            var chain = new[] { Point(4, 0), Point(0, 0), Point(1, 0), Point(2, 0), Point(3, 0) }.ToList();

            var clusters = DbScanClustering<DbScanPointBse>.GetClusters(chain, eps: 1.1, minPts: 2);

            // A single key 1 means the chain was neither split into two clusters nor partly
            // labelled noise.
            Assert.Equal(new[] { 1 }, clusters.Keys);
            Assert.Equal(5, clusters[1].Count);
        }

        [Theory]
        [InlineData(CompressionMode.Uncompressed)]
        [InlineData(CompressionMode.LZ4)]
        [InlineData(CompressionMode.Zstd)]
        public void Compression_RoundTripsEachMethod(CompressionMode mode)
        {
            // 5000 bytes cycling through 0 to 6 are highly repetitive, so any real codec should
            // shrink them.
            var data = Enumerable.Range(0, 5000).Select(i => (byte)(i % 7)).ToArray();

            var compressed = CompressionFactory.Compress(data, mode);

            Assert.Equal(data, CompressionFactory.DecompressData(compressed, mode));
            if (mode != CompressionMode.Uncompressed)
            {
                // Only the compressing modes must reduce the size; Uncompressed is checked for the
                // round trip alone.
                Assert.True(compressed.Length < data.Length);
            }
        }

        [Fact]
        public void CompressWithAll_PicksTheSmallestResult_AndItDecompresses()
        {
            var data = Enumerable.Repeat((byte)3, 4000).ToArray();

            // The winning mode comes back through the out parameter and must then be used to
            // decompress.
            var compressed = CompressionFactory.DefaultInstance.CompressWithAll(data, out var mode);

            Assert.NotEqual(CompressionMode.Uncompressed, mode);
            Assert.Equal(data, CompressionFactory.DecompressData(compressed, mode));
        }

        [Fact]
        public void BackgroundMessagePump_RunsTheNextActionAfterOneThrows()
        {
            var pump = new BackgroundMessagePump();
            pump.Start();
            var secondRan = false;

            // The first action throws, and the pump is expected to carry on with the next queued
            // action instead of stopping.
            pump.AddWork(() => throw new InvalidOperationException("write failed"));
            pump.AddWork(() => secondRan = true);

            // BlockUntilEmpty runs on a pool task with a 5 s limit, so a pump that stalls after
            // the exception fails the test instead of hanging it.
            Assert.True(Task.Run(() => pump.BlockUntilEmpty()).Wait(5000));
            Assert.True(secondRan);
        }

        [Fact]
        public void DbUtilsConnect_CreatesTheDatabaseInANewFolder_RunsTheMigration_AndRefusesAMissingFile()
        {
            // The database file sits under a "sub" folder that does not exist yet, so Connect has
            // to create the folders.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var dbFile = Path.Combine(folder, "sub", "test.db");
            var migrator = new CreateTableMigration();
            try
            {
                // This overload hands back the opened SQLite connection through out. The second
                // using disposes it after the context.
                using (var context = DBUtils.Connect(dbFile, false, out SQLiteConnection connection,
                    (c, owns) => new TestContext(c, owns), DatabaseMigrationManager.CreateForTests(), migrator))
                using (connection)
                {
                    // The Item table exists here only because the migration created it.
                    context.Database.ExecuteSqlCommand("INSERT INTO Item (Name) VALUES (@p0)", "first");
                    Assert.Equal(new[] { "first" }, context.Database.SqlQuery<string>("SELECT Name FROM Item").ToArray());
                }

                Assert.True(File.Exists(dbFile));
                // A new database must have run the migration exactly once.
                Assert.Equal(1, migrator.Runs);
                // With the boolean argument set to true and a file that does not exist, Connect is
                // expected to throw rather than create the file.
                Assert.Throws<InvalidDatasetException>(() => DBUtils.Connect(Path.Combine(folder, "missing.db"), true,
                    (c, owns) => new TestContext(c, owns), DatabaseMigrationManager.CreateForTests(), migrator));
            }
            finally
            {
                // Clearing the SQLite pools and finalising released objects frees file handles, so
                // the recursive delete is not blocked by an open database file.
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Both Prepare overloads end in the connection overload, which counts its calls and
        /// creates the Item table.
        /// </summary>
        private sealed class CreateTableMigration : IMigrationBehaviour
        {
            public int Runs;

            public void Prepare(string connectionString)
            {
                using (var connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    Prepare(connection);
                }
            }

            public void Prepare(IDbConnection connection)
            {
                Runs++;
                using (var command = connection.CreateCommand())
                {
                    // IF NOT EXISTS keeps a repeated run from failing on an existing table.
                    command.CommandText = "CREATE TABLE IF NOT EXISTS Item (Name TEXT)";
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The attribute points Entity Framework at the SQLite configuration. The null initializer
        /// keeps Entity Framework from creating or checking the schema, so the table comes only
        /// from the migration.
        /// </summary>
        [DbConfigurationType(typeof(SqliteTestConfiguration))]
        private sealed class TestContext : DbContext
        {
            public TestContext(DbConnection connection, bool ownsConnection) : base(connection, ownsConnection)
            {
                Database.SetInitializer<TestContext>(null);
            }
        }
    }
}
