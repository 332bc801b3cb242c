/*
 * Extends FluentMigrator's runner so migrations run inside a transaction supplied from outside and
 * can queue work that runs later, outside it. Setting Transaction hands it to the processor, and
 * ApplyMigrationUp hands it to each IMeltetraMigration before the base runner applies it.
 * Migrations register through AddOutOfTransactionMigration in a static dictionary keyed by
 * connection string. MigrateOutOfTransaction then calls OutOfTransactionMigration on each entry
 * for this runner's connection, in the order they were added.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FluentMigrator;
using FluentMigrator.Infrastructure;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Processors;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    public class MeltetraMigrationRunner : MigrationRunner
    {
        /// <summary>
        /// Static, so every runner shares it. The constructor replaces it with an empty dictionary,
        /// dropping earlier registrations, so a runner must be constructed before
        /// AddOutOfTransactionMigration is called.
        /// </summary>
        private static ConcurrentDictionary<string, List<IMeltetraMigration>> OutOfTransactionMigrations { get; set; }
        private IDbConnection _connection;
        private IDbTransaction _transaction;

        /// <summary>
        /// The transaction of the whole upgrade; the processor works inside it.
        /// </summary>
        public IDbTransaction Transaction
        {
            get => _transaction;
            set
            {
                // The processor gets the same transaction; the cast below requires it to be a
                // MeltetraSQLiteProcessor, which CreateMigrationRunner registers.
                _transaction = value;
                ((MeltetraSQLiteProcessor)Processor).OuterTransaction = value;
            }
        }

        public MeltetraMigrationRunner(IDbConnection connection, IOptions<RunnerOptions> options, IOptionsSnapshot<ProcessorOptions> processorOptions,
            IProfileLoader profileLoader, IProcessorAccessor processorAccessor, IMaintenanceLoader maintenanceLoader,
            IMigrationInformationLoader migrationLoader, ILogger<MigrationRunner> logger, IStopWatch stopWatch,
            IMigrationRunnerConventionsAccessor migrationRunnerConventionsAccessor, MigrationValidator migrationValidator,
            System.IServiceProvider serviceProvider, MigrationScopeHandler migrationScopeHandler) : base(options, processorOptions,
            profileLoader, processorAccessor, maintenanceLoader, migrationLoader, logger, stopWatch, migrationRunnerConventionsAccessor,
            migrationValidator, serviceProvider, migrationScopeHandler)
        {
            OutOfTransactionMigrations = new ConcurrentDictionary<string, List<IMeltetraMigration>>();
            _connection = connection;
        }

        public static void AddOutOfTransactionMigration(string connection, IMeltetraMigration migration)
        {
            // The first registration for a connection string stores a new one-item list; later
            // ones append to that list.
            OutOfTransactionMigrations.AddOrUpdate(connection, new List<IMeltetraMigration>() { migration }, (key, migrations) =>
            {
                migrations.Add(migration);
                return migrations;
            });
        }

        public override void ApplyMigrationUp(IMigrationInfo migrationInfo, bool useTransaction)
        {
            if (migrationInfo.Migration is IMeltetraMigration migration)
            {
                // Set before the base call, so the migration's code already sees the transaction
                // when it runs.
                migration.Transaction = Transaction;
            }

            base.ApplyMigrationUp(migrationInfo, useTransaction);
        }

        public void MigrateOutOfTransaction()
        {
            // Looked up by the full connection string, which must equal the string the migrations
            // registered with; with no entry, nothing runs.
            if (OutOfTransactionMigrations.TryGetValue(_connection.ConnectionString, out var migrations))
            {
                foreach (var migration in migrations)
                {
                    migration.OutOfTransactionMigration(_connection);
                }
            }
        }
    }
}
