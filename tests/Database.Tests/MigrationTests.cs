using System.Data.SQLite;
using System.Linq;
using Rendario.Applications.SelveLix.Database;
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
                ExecuteOnFile(factory.DatabaseFilePath, "DELETE FROM VersionInfo WHERE Version = (SELECT MAX(Version) FROM VersionInfo)");

                var refused = Assert.Throws<InvalidDatasetException>(() => factory.Connect(DbConnectMode.ReadOnly));
                Assert.Contains("has not been upgraded", refused.Message);
            }
        }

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
