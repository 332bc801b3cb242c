using System;
using System.Data;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.MigratorService.Interfaces
{
    /// <summary>
    /// Service wrapper to know the right type of XRayDbContext to use
    /// when instantiating migrator service
    /// </summary>
    public interface IMigratorService
    {
        /// <summary>
        /// Carries the same event as IMigratorProvider and the factory, so subscribers can hear
        /// about a migration before it runs.
        /// </summary>
        event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;

        DatabaseMigrationManager DatabaseMigrationManager { get; }
        /// <summary>
        /// Providers are added at run time. The service picks among them, and
        /// IMigratorProvider.CanServe reports whether a provider applies.
        /// </summary>
        void AddProvider(IMigratorProvider migratorProvider);

        /// <summary>
        /// Same contract as IMigratorProvider.MigrateToLatest without the migration cache argument.
        /// The service supplies its own DatabaseMigrationManager.
        /// </summary>
        void MigrateToLatest<TDBContext>(string dbFile, bool requireExistingDB, Func<System.Data.Common.DbConnection, bool, TDBContext> dbContextFactory, ILogicMigration logicMigration, Action<TimeSpan> retryConnectionEvent = null, Action migrationStarted = null, Action migrationFinished = null) where TDBContext : XRayDbContext;

        IMigrationChecker GetLatestMigrationChecker();

        /// <summary>
        /// Throw an exception if the database is at a version later than this application
        /// </summary>
        void ThrowIfDataFromFutureVersion(IDbConnection connection);
    }
}
