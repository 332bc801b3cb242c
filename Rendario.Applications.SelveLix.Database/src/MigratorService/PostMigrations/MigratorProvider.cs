using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Welteren.Utils.Common.Databases;
using System;
using System.Data.Common;

namespace Rendario.Applications.SelveLix.Database.MigratorService.PostMigrations
{
    /// <summary>
    /// This class is not a true provider since there is no migration associated with it, but it is used to enforce actions that happens every time an XRayDbContextFactory (IXRayDbContextFactory) instance is
    /// created and connects to a database
    /// </summary>
    public class MigratorProvider : IMigratorProvider
    {
        /// <summary>
        /// Declared for the interface; this provider never raises it because it runs no migration
        /// of its own.
        /// </summary>
        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;

        /// <summary>
        /// Always serves, so the post-migration step runs on every MigrateToLatest call.
        /// </summary>
        public bool CanServe() => true;

        /// <summary>
        /// Null tells the service to skip this provider when checking for future-version data.
        /// </summary>
        public IMigrationChecker GetMigrationChecker() => null;

        public void MigrateToLatest<TDBContext>(string dbFile,
            bool requireExistingDB,
            Func<DbConnection, bool, TDBContext> dbContextFactory,
            DatabaseMigrationManager migrationCache,
            ILogicMigration logicMigration,
            Action<TimeSpan> retryConnectionEvent = null,
            Action migrationStarted = null,
            Action migrationFinished = null)
            where TDBContext : XRayDbContext
        {
            // A checker that checks nothing, since only the connection is needed here and
            // migrations were already handled.
            var notUsed = new NullMigratorChecker();
            var dbContext = DBUtils.Connect(dbFile, requireExistingDB, dbContextFactory, migrationCache, notUsed, retryConnectionEvent);

            try
            {
                logicMigration.RunMigration(dbContext);
            }
            finally
            {
                // The context is disposed even when the logic migration throws.
                dbContext?.Dispose();
            }
        }
    }
}
