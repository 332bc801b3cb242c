using System;
using System.Data;
using System.IO;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using Rendario.Applications.SelveLix.Database.MigratorService;
using Welteren.Utils.Common.Databases;

namespace Database.Tests
{
    /// <summary>
    /// A temporary folder and the migrator service the program builds: the old runner's provider,
    /// then the new one, with the post-migration step last.
    /// </summary>
    public sealed class TempDatabaseFolder : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "dbtests-" + Guid.NewGuid().ToString("N"));

        public RecordingLogicMigration LogicMigration { get; } = new RecordingLogicMigration();

        public MigratorService MigratorService { get; }

        public TempDatabaseFolder()
        {
            Directory.CreateDirectory(Folder);
            MigratorService = new MigratorService(new MigratedDatabaseCacheManager());
            MigratorService.AddProvider(new Rendario.Applications.SelveLix.Database.Fluent.Provider.MigratorProvider());
            MigratorService.AddProvider(new Rendario.Applications.SelveLix.Database.Fluent3.Provider.MigratorProvider());
        }

        public XRayDbContextFactoryFactory FactoryFactory => new XRayDbContextFactoryFactory(LogicMigration, MigratorService);

        /// <summary>A new measurement database in the folder, migrated to the latest schema.</summary>
        public IXRayDbContextFactory CreateMeasurementDb(string subFolder = "measurement")
        {
            var factory = FactoryFactory.CreateFactoryForEmptyMeasurementDb(Path.Combine(Folder, subFolder));
            factory.MigrateToLatest();
            return factory;
        }

        /// <summary>
        /// A new database file with part 060's migrations run up to and including the given version, as the
        /// program's migrator runs them; the next open migrates it on to the latest.
        /// </summary>
        public string CreateDbUpTo(long version, string fileName = "old.db")
        {
            var file = Path.Combine(Folder, fileName);
            using (var connection = new System.Data.SQLite.SQLiteConnection(DBUtils.GetSQLiteConnectionString(file)))
            {
                connection.Open();
                new MigratorUpTo(version).Prepare(connection);
            }
            return file;
        }

        private sealed class MigratorUpTo : MigrationBehaviourBase
        {
            private readonly long version;

            public MigratorUpTo(long version) : base(typeof(Rendario.Applications.SelveLix.Database.Fluent.Migrations.InitialMigration))
            {
                this.version = version;
            }

            public override void Prepare(IDbConnection connection)
            {
                var runner = CreateMigrationRunner(connection);
                using (var transaction = connection.BeginTransaction())
                {
                    runner.Transaction = transaction;
                    runner.MigrateUp(version);
                    transaction.Commit();
                }
            }
        }

        public void Dispose()
        {
            XRayDbContextFactory.ReleaseXrayDatabaseLocks();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>Counts the logic-migration runs and the schema each one saw.</summary>
    public sealed class RecordingLogicMigration : ILogicMigration
    {
        public int Runs { get; private set; }
        public int TileSetsSeen { get; private set; } = -1;

        public void RunMigration(IXRayDbContext dbContext)
        {
            Runs++;
            TileSetsSeen = System.Linq.Enumerable.Count(dbContext.TileSets);
        }
    }
}
