/*
 * Brings a SQLite database up to date with FluentMigrator, one run at a time per database file
 * name. After building a runner it returns early when RequiresMigration is false and lets
 * MigrationIsAboutToHappen subscribers cancel. It then runs MigrateUp in one connection
 * transaction under the invariant culture, and calls MigrateOutOfTransaction after the commit. The
 * start and finish callbacks bracket only that work, and a full-disk SQLite error becomes
 * OutOfDiskSpaceException.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator;
    using FluentMigrator.Runner;
    using FluentMigrator.Runner.Processors;
    using Welteren.Utils.Common;
    using Welteren.Utils.Common.Databases;
    using Welteren.Utils.Common.System;
    using System;
    using System.Data;
    using System.Data.SQLite;

    public class Migrator : MigrationBehaviourBase
    {
        private readonly System.Action _migrationStarted;
        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;
        private readonly System.Action _migrationFinished;

        public Migrator(Type initialMigration, System.Action migrationStarted = null, System.Action migrationFinished = null) : base(initialMigration)
        {
            _migrationStarted = migrationStarted;
            _migrationFinished = migrationFinished;
        }

        public override void Prepare(IDbConnection connection) => MigrateToLatest(connection);

        /// <summary>
        /// Creates and disposes its own connection, whereas the overload taking a connection does
        /// not dispose the caller's.
        /// </summary>
        public void MigrateToLatest(string connectionString)
        {
            using (var connection = new SQLiteConnection(connectionString))
            {
                MigrateToLatest(connection);
            }
        }

        public void MigrateToLatest(IDbConnection connection)
        {
            try
            {
                // The lock is keyed by the lowercased file name, so names differing only in case
                // share it.
                var lockObject = GetLockObjectForType(connection.GetMineralDatabaseFilenameFromDbConnection().ToLower());

                lock (lockObject)
                {
                    MigrationEventArgs args = new MigrationEventArgs();

                    var migrationRunner = CreateMigrationRunner(connection);

                    if (!RequiresMigration(migrationRunner))
                        return;

                    // This is raised only when migration is needed, and setting CancelMigration
                    // throws OperationCanceledException before any callback or transaction starts.
                    MigrationIsAboutToHappen?.Invoke(this, args);

                    if (args.CancelMigration)
                    {
                        throw new OperationCanceledException();
                    }

                    using (CultureBlock.UseInvariantCulture())
                    {
                        try
                        {
                            _migrationStarted?.Invoke();

                            // If MigrateUp throws, the transaction is disposed without commit and
                            // MigrateOutOfTransaction is skipped, while the finally still reports
                            // completion.
                            using (var transaction = connection.BeginTransaction())
                            {
                                migrationRunner.Transaction = transaction;

                                migrationRunner.MigrateUp();

                                transaction.Commit();
                            }

                            migrationRunner.MigrateOutOfTransaction();
                        }
                        finally
                        {
                            _migrationFinished?.Invoke();
                        }
                    }
                }
            }
            catch (SQLiteException ex) when (ex.IsSqliteExceptionOutOfDiskSpace())
            {
                // Other exceptions, the cancellation included, pass through unchanged.
                throw new OutOfDiskSpaceException("Disk is full", ex);
            }
        }

        public class MigrationOptions : IMigrationProcessorOptions
        {
            public bool PreviewOnly { get; set; }
            public int? Timeout { get; set; }
            public string ProviderSwitches { get; set; }
        }
    }
}
