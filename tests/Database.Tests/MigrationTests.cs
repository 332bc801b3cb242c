/*
 * Checks the life of measurement and reference databases created through TempDatabaseFolder. A new
 * measurement database is created, migrated and opened, and Connect refuses one whose VersionInfo
 * is ahead of or behind the latest migration. A new reference database seeds porosity and places
 * new minerals after it. The particle filter totals grain area and weight, and the cascade-removal
 * rewrite of table definitions keeps a quoted text default. ExecuteOnFile runs raw SQL on a
 * database file outside any context.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.SqliteBehaviour;
using Rendario.Meltetra.Business;
using Rendario.Meltetra.Business.Factory;
using Rendario.Meltetra.Business.Services;
using Welteren.Csv;
using Welteren.Utils.Common.Databases;
using Xunit;

namespace Database.Tests
{
    public class MigrationTests
    {
        [Fact]
        public void NewMeasurementDatabaseIsMigratedToTheLatestSchemaAndOpens()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();

                Assert.True(factory.DatabaseFileExists);
                // The logic migration ran once and saw no tile sets, since a new database holds
                // none.
                Assert.Equal(1, temp.LogicMigration.Runs);
                Assert.Equal(0, temp.LogicMigration.TileSetsSeen);
                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    Assert.Empty(context.TileSets.ToList());
                    Assert.Equal(DbConnectMode.ReadOnly, context.ConnectionMode);
                }
            }
        }
    

        [Fact]
        public void DatabaseWrittenByANewerVersionIsRefused()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();
                // A VersionInfo row above every known migration marks the file as written by a
                // newer version, so Connect must refuse it.
                ExecuteOnFile(factory.DatabaseFilePath, "INSERT INTO VersionInfo (Version, AppliedOn, Description) VALUES (209912311200, '2099-12-31', 'FromTheFuture')");

                var refused = Assert.Throws<InvalidDatasetException>(() => factory.Connect(DbConnectMode.ReadOnly));
                Assert.Contains("newer version", refused.Message);
            }
        }

        [Fact]
        public void DatabaseBehindTheLatestMigrationIsNotOpened()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();
                // Deleting the highest applied version leaves the database one migration behind,
                // which Connect refuses rather than opening.
                ExecuteOnFile(factory.DatabaseFilePath, "DELETE FROM VersionInfo WHERE Version = (SELECT MAX(Version) FROM VersionInfo)");

                var refused = Assert.Throws<InvalidDatasetException>(() => factory.Connect(DbConnectMode.ReadOnly));
                Assert.Contains("has not been upgraded", refused.Message);
            }
        }

        [Fact]
        public void NewReferenceDatabaseHoldsPorosityAndTakesTheFirstMineralsAfterIt()
        {
            using (var temp = new TempDatabaseFolder())
            using (var business = new MeltetraBusiness(Path.Combine(temp.Folder, "reference.db"), temp.MigratorService, temp.LogicMigration))
            {
                // A new reference database holds exactly one mineral, the built-in porosity. It is
                // also the only end member of the porosity solid solution.
                var porosity = Assert.Single(business.Mineral.GetAll());
                Assert.True(porosity.IsBuiltIn);
                var porositySolution = Assert.Single(business.SolidSolution.GetAll(), s => s.Id == BusinessConstants.Porosity_SolidSolutionId);
                Assert.Same(porosity, Assert.Single(porositySolution.ListEndMembers));

                var creation = new MineralVarietyCreationService(business.MineralGrouping, business.SolidSolution, business.CategoryPalette,
                    new PropertyDescriptorService(((IContextProvider)business).Context));
                // The two varieties differ only in their name and in the first entry of their
                // chemistry list.
                var forsterite = creation.CreateMineralVariety(Olivine("Forsterite", 12));
                var fayalite = creation.CreateMineralVariety(Olivine("Fayalite", 26));
                business.SaveChanges();

                // Creation order sets the positions: porosity stays at 0 and the two new minerals
                // take 1 and 2.
                Assert.Equal(new[] { porosity, forsterite, fayalite }, business.Mineral.GetAll().OrderBy(m => m.Position));
                Assert.Equal(new[] { 0, 1, 2 }, business.Mineral.GetAll().Select(m => m.Position).OrderBy(p => p));
                // Sorted by name for the comparison; the variety gets exactly these two
                // properties.
                Assert.Equal(new[] { "Density", "Hardness" }, fayalite.ListProperties.Select(p => p.PropertyDescriptor.Name).OrderBy(n => n));
                // A name made of a single space is rejected with InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => creation.CreateMineralVariety(Olivine(" ", 25)));
            }
        }

        [Fact]
        public void ParticleFilterTotalsTheGrainsOfOneMineralInAParticle()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();
                // Starts from the tile set and particle that AcquisitionTests adds.
                AcquisitionTests.AddTileSetWithParticle(factory);
                // Every row below uses this same first range, so both grains count toward a single
                // mineral.
                const string range = "(SELECT Id FROM SolidSolutionCompositionalRange LIMIT 1)";
                // Gives that range a density of 2 in the tile set of each particle.
                var sql = "INSERT INTO SumSpectrumMetadata (Id, CompositionalRangeId, TileSet_Id, TotalCounts, Density) SELECT randomblob(16), " + range + ", TileSetId, 0, 2 FROM Particles;";
                // Each pass inserts a grain into the particle and then a modal record for it;
                // last_insert_rowid picks out the grain that was just inserted. Areas 3 + 6 give
                // the expected 9, and at density 2 the weight is 18.
                foreach (var grainArea in new[] { 3, 6 })
                    sql += "INSERT INTO Grains (Id, ParticleId, RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX, RegionBounds_MaxY) SELECT randomblob(16), Id, 0, 0, 1, 1 FROM Particles;" +
                           "INSERT INTO ModalMinRecords (Id, CompositionalRangeId, PixelArea, GreensArea, TileSetId, GrainId) SELECT randomblob(16), " + range + ", " + grainArea +
                           ", 0, p.TileSetId, g.Id FROM Grains g JOIN Particles p ON p.Id = g.ParticleId WHERE g.rowid = last_insert_rowid();";
                ExecuteOnFile(factory.DatabaseFilePath, sql);

                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    var filter = Assert.Single(context.ParticleFilterList.ToList());
                    Assert.Equal(9, filter.MinParticleArea);
                    Assert.Equal(18, filter.MinParticleWeight);
                }
            }
        }

        [Fact]
        public void CascadeRemovalKeepsTheTextDefaultOfTheTable()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var file = Path.Combine(temp.Folder, "cascade.db");
                // The Note default contains an escaped quote, 'operator''s', and the foreign key
                // carries both ON DELETE and ON UPDATE CASCADE.
                ExecuteOnFile(file, "CREATE TABLE \"Recipe\" (\"Id\" INTEGER PRIMARY KEY); CREATE TABLE \"RuleSet\" (\"Id\" INTEGER PRIMARY KEY, \"Recipe_Id\" INTEGER NOT NULL, " +
                                    "\"Note\" TEXT NOT NULL DEFAULT 'operator''s', FOREIGN KEY(\"Recipe_Id\") REFERENCES \"Recipe\"(\"Id\") ON DELETE CASCADE ON UPDATE CASCADE)");
                // Only the RuleSet table is named for rewriting.
                var update = new SQLiteTableSchemaUpdate(new HashSet<string> { "RuleSet" });
                using (var connection = new SQLiteConnection(DBUtils.GetSQLiteConnectionString(file)))
                {
                    connection.Open();
                    var statements = update.RequestSqlCreateStatementsForTablesWithCascadingDeletes(connection);
                    // Must report that cascade clauses were found and removed from the statements.
                    Assert.True(update.RemoveCascadingStringsFromCreateStatements(statements));
                    using (var transaction = connection.BeginTransaction())
                    {
                        // The stored definitions are replaced inside a transaction that is
                        // committed only after the rewrite.
                        update.OverwriteTableCreateStatements(connection, transaction, statements);
                        transaction.Commit();
                    }
                }

                // The insert leaves Note out, so its value must come from the rewritten default;
                // it reads back unescaped as operator's.
                ExecuteOnFile(file, "INSERT INTO Recipe (Id) VALUES (1); INSERT INTO RuleSet (Id, Recipe_Id) VALUES (1, 1)");
                using (var connection = new SQLiteConnection(DBUtils.GetSQLiteConnectionString(file)))
                {
                    connection.Open();
                    Assert.Equal("operator's", new SQLiteCommand("SELECT Note FROM RuleSet", connection).ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Builds the olivine variety DTO used by the reference test, with fixed class, group,
        /// colour, density, hardness and a three-entry chemistry list.
        /// </summary>
        private static MineralVarietyDto Olivine(string name, int metal) => new MineralVarietyDto
        {
            ClassName = "Silicates", GroupName = "Olivine group", MineralName = name, VarietyName = name,
            Color = Color.FromRgb(120, 160, 60), DensityProperty = 3.3, HardnessProperty = 6.5,
            Chemistry = new List<(int, float)> { (metal, 0.3f), (14, 0.2f), (8, 0.5f) },
        };

        /// <summary>
        /// Opens a fresh connection for each call, runs the SQL text, which may hold several
        /// statements, and closes the connection.
        /// </summary>
        internal static void ExecuteOnFile(string databaseFile, string sql)
        {
            using (var connection = new SQLiteConnection(DBUtils.GetSQLiteConnectionString(databaseFile)))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }
    }
}
