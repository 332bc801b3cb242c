/*
 * Brings a SQLite database up to the newest migration in this assembly. MigrateToLatest creates a
 * runner scope, takes the base class's lock for the database and returns early when nothing is
 * pending. It then lets MigrationIsAboutToHappen handlers cancel. Otherwise it runs every pending
 * migration under the invariant culture, between the optional started and finished callbacks. A
 * SQLite out-of-disk error becomes OutOfDiskSpaceException.
 */
using FluentMigrator.Runner;
using FluentMigrator.Runner.Versioning;
using Microsoft.Extensions.DependencyInjection;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.System;
using System;
using System.Data;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour
{
    public class Migrator : MigrationBehaviourBase
    {
        /// <summary>
        /// Raised inside the lock, and only when a migration is pending. A handler that sets
        /// CancelMigration aborts with OperationCanceledException.
        /// </summary>
        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;
        private readonly Action _migrationStarted;
        private readonly Action _migrationFinished;

        /// <summary>
        /// Makes the runner scope. The default constructor uses ConfigurationService, and the
        /// obsolete one accepts a replacement.
        /// </summary>
        private readonly Func<string, IServiceScope> _createScopedServices;

        public Migrator(Action migrationStarted = null, Action migrationFinished = null) 
            : base(s => s.GetRequiredService<IMigrationRunner>(), RunnerVersion.GetVersionInfo)
        {
            _createScopedServices = ConfigurationService.CreateScopedServices;

            _migrationStarted = migrationStarted;
            _migrationFinished = migrationFinished;
        }

        /// <summary>
        /// Lets callers replace the scope factory, the runner lookup and the version reader.
        /// </summary>
        [Obsolete]
        public Migrator(
            Func<string, IServiceScope> createScopedService,
            Func<IMigrationRunner, IVersionInfo> getVersionInfo,
            Func<IServiceProvider, IMigrationRunner> getRunner,
            Action migrationStarted, Action migrationFinished)
            :base(getRunner, getVersionInfo)
        {
            _createScopedServices = createScopedService;
            _migrationStarted = migrationStarted;
            _migrationFinished = migrationFinished;
        }

        public override void Prepare(IDbConnection connection)
        {
            this.MigrateToLatest(connection.ConnectionString);
        }

        public void MigrateToLatest(string connection)
        {
            try
            {
                using (var scope = _createScopedServices(connection))
                {
                    // The lock key is the value GetMineralDatabaseFromDbConnectionString yields,
                    // lowercased. Connection strings that differ only in case therefore share one
                    // lock.
                    lock (GetLockObjectForType(connection.GetMineralDatabaseFromDbConnectionString().ToLower()))
                    {
                        var migrationArgs = new MigrationEventArgs();
                        var runner = getRunner.Invoke(scope.ServiceProvider);

                        // The check runs inside the lock. A caller that waited behind another
                        // migration finds the database current and returns without raising the
                        // event.
                        if (RequiresMigration(runner, getVersionInfo) == false)
                            return;

                        MigrationIsAboutToHappen?.Invoke(this, migrationArgs);
                        if (migrationArgs.CancelMigration)
                            throw new OperationCanceledException();

                        // Migrations run within the invariant-culture block, which is disposed
                        // once MigrateUp ends or throws.
                        using (CultureBlock.UseInvariantCulture())
                        {
                            try
                            {
                                _migrationStarted?.Invoke();
                                runner.MigrateUp();
                            }
                            finally
                            {
                                // The finally block makes the finished callback follow the started
                                // one even when MigrateUp throws. Neither callback runs when
                                // nothing was pending or a handler cancelled.
                                _migrationFinished?.Invoke();
                            }
                        }
                    }
                }
            }
            catch (SQLiteException e) when (e.IsSqliteExceptionOutOfDiskSpace())
            {
                // Only SQLite errors recognised as out-of-disk are translated. Other exceptions,
                // including the cancellation, pass through unchanged.
                throw new OutOfDiskSpaceException("Disk is full", e);
            }
        }
    }
}
