/*
 * Runs database migrations by wrapping a Migrator around a database connection and re-raising the
 * Migrator's pre-migration event from this provider. MigrateToLatest subscribes a forwarding
 * handler, opens a context through DBUtils.Connect with the Migrator passed in, disposes it, then
 * unsubscribes, so listeners only hear events raised during that call.
 */
using System;
using Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Provider
{
    public class MigratorProvider : IMigratorProvider
    {
        public bool CanServe()
        {
            return true;
        }

        public void MigrateToLatest<TDBContext>(string dbFile, bool requireExistingDB, Func<System.Data.Common.DbConnection, bool, TDBContext> dbContextFactory, DatabaseMigrationManager migrationCache, ILogicMigration logicMigration, Action<TimeSpan> retryConnectionEvent = null, Action migrationStarted = null, Action migrationFinished = null) where TDBContext : XRayDbContext
        {
            Migrator m = new Migrator(migrationStarted, migrationFinished);
            m.MigrationIsAboutToHappen += Migrator_MigrationIsAboutToHappen;
            // The context itself is never used; the empty block disposes it as soon as Connect
            // returns.
            using (var context = Welteren.Utils.Common.Databases.DBUtils.Connect(dbFile, requireExistingDB, dbContextFactory, migrationCache, m, retryConnectionEvent
            ))
            { };
            m.MigrationIsAboutToHappen -= Migrator_MigrationIsAboutToHappen;
        }

        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;

        public IMigrationChecker GetMigrationChecker()
        {
            return new MigrationChecker();
        }

        private void Migrator_MigrationIsAboutToHappen(object sender, MigrationEventArgs e)
        {
            // Re-raises with this provider as the sender instead of the Migrator.
            MigrationIsAboutToHappen?.Invoke(this, e);
        }
    }
}
