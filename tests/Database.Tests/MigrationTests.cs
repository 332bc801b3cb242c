using System.Linq;
using Rendario.Applications.SelveLix.Database;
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
    }
}
