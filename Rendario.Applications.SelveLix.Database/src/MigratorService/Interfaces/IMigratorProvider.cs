/*
 * Declares a pluggable migration source that IMigratorService gathers through AddProvider.
 * CanServe reports whether the provider applies, and MigrateToLatest updates a database file
 * through a caller-supplied context factory limited to XRayDbContext types.
 */
using Welteren.Utils.Common.Databases;
using System;
using System.Data.Common;

namespace Rendario.Applications.SelveLix.Database.MigratorService.Interfaces
{
    public interface IMigratorProvider
    {
        event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;
        
        bool CanServe();

        /// <summary>
        /// The three trailing callbacks are optional and default to null.
        /// </summary>
        void MigrateToLatest<TDBContext>(
            string dbFile,
            bool requireExistingDB,
            Func<DbConnection, bool, TDBContext> dbContextFactory,
            DatabaseMigrationManager migrationCache,
            ILogicMigration logicMigration,
            Action<TimeSpan> retryConnectionEvent = null,
            Action migrationStarted = null,
            Action migrationFinished = null
            ) where TDBContext : XRayDbContext;

        IMigrationChecker GetMigrationChecker();
    }
}
