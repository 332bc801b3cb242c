/*
 * Runs database migrations through a Migrator anchored on the InitialMigration type and relays its
 * about-to-migrate notifications to this provider's own subscribers. MigrateToLatest attaches the
 * relay, lets DBUtils.Connect open the database with the migrator, disposes the connection at
 * once, then detaches the relay.
 */
using System;
using System.Data.Common;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.Fluent.Provider
{
    public class MigratorProvider : IMigratorProvider
    {
        public bool CanServe()
        {
            return true;
        }

        public void MigrateToLatest<TDBContext>(string dbFile, bool requireExistingDB,
            Func<DbConnection, bool, TDBContext> dbContextFactory, DatabaseMigrationManager migrationCache,
            ILogicMigration logicMigration, Action<TimeSpan> retryConnectionEvent = null, Action migrationStarted = null, Action migrationFinished = null)
            where TDBContext : XRayDbContext
        {
            Migrator migrator = new Migrator(typeof (InitialMigration), migrationStarted, migrationFinished);
            migrator.MigrationIsAboutToHappen += Migrator_MigrationIsAboutToHappen;
            // The using block is empty: here the migrator is used only by Connect, and the
            // returned connection is disposed straight away.
            using (DBUtils.Connect(dbFile, requireExistingDB, dbContextFactory, migrationCache, migrator, retryConnectionEvent))
            {
            }
            migrator.MigrationIsAboutToHappen -= Migrator_MigrationIsAboutToHappen;
        }

        public IMigrationChecker GetMigrationChecker()
        {
            return new MigrationChecker(typeof (InitialMigration));
        }

        private void Migrator_MigrationIsAboutToHappen(object sender, MigrationEventArgs e)
        {
            // Copying the delegate first means a subscriber removed between the check and the call
            // cannot cause a null invoke; the sender becomes this provider instead of the
            // migrator.
            var handler = MigrationIsAboutToHappen;
            handler?.Invoke(this, e);
        }

        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;
    }
}
