/*
 * Shared ground for the migration behaviours on SQLite databases. CreateMigrationRunner builds a
 * FluentMigrator service provider on each call. It scans the initial migration's assembly and
 * namespace and swaps in a SQLite processor bound to the caller's connection. RequiresMigration
 * compares the newest applied version with the newest known migration. It throws when the database
 * carries an unknown migration but lacks this build's newest one. GetLockObjectForType gives out
 * one lock object per connection string, which callers use to serialise work on a database.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Announcers;
using FluentMigrator.Runner.Generators.SQLite;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Logging;
using FluentMigrator.Runner.Processors;
using FluentMigrator.Runner.Processors.SQLite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Welteren.Utils.Common.Databases;
using NLog;

namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    public abstract class MigrationBehaviourBase : IMigrationBehaviour
    {
        /// <summary>
        /// Named after the Migrator type, so the announcer's debug lines appear under that logger.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetLogger(typeof(Migrator).FullName);
        /// <summary>
        /// Static and shared by every behaviour; entries are added but never removed.
        /// </summary>
        protected static readonly ConcurrentDictionary<string, object> _locks = new ConcurrentDictionary<string, object>();
        protected readonly Type _initialMigration;

        protected MigrationBehaviourBase(Type initialMigration)
        {
            _initialMigration = initialMigration;
        }

        public abstract void Prepare(IDbConnection connection);

        /// <summary>
        /// Builds a SQLiteConnection from the string without opening it here, and disposes it once
        /// the abstract overload returns.
        /// </summary>
        public void Prepare(string connectionString)
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                this.Prepare(connection);
            }
        }

        protected bool RequiresMigration(IDbConnection connection, out long latestRun, out long latestExisting)
        {
            // Each call builds a new runner and service provider.
            return RequiresMigration(this.CreateMigrationRunner(connection), out latestRun, out latestExisting);
        }

        protected static bool RequiresMigration(MigrationRunner runner)
        {
            return MigrationBehaviourBase.RequiresMigration(runner, out var _, out var _);
        }

        /// <summary>
        /// Example, with known migrations 5 and 7: applied latest 7 gives false, and applied latest
        /// 5 gives true. Applied latest 9, which is unknown, gives false if 7 is applied and
        /// InvalidDatasetException otherwise. LoadMigrations is sorted by version, so Last gives
        /// the highest; when no migrations are found, Last throws.
        /// </summary>
        protected static bool RequiresMigration(MigrationRunner runner, out long latestRun, out long latestExisting)
        {
            var migrations = runner.MigrationLoader.LoadMigrations();
            latestRun = runner.VersionLoader.VersionInfo.Latest();
            latestExisting = migrations.Last().Key;

            // The AppliedMigrations check skips this branch for a database with nothing applied,
            // which falls through to the comparison below.
            if (runner.VersionLoader.VersionInfo.AppliedMigrations().Any() && !migrations.ContainsKey(latestRun))
            {
                if (runner.VersionLoader.VersionInfo.HasAppliedMigration(latestExisting))
                {
                    return false;
                }
                else
                {
                    throw new InvalidDatasetException("This dataset has been upgraded with a newer version of the software. Please upgrade to be able to view this dataset.", new InvalidDataException($"Latest existing Migration: {latestExisting}, Latest run migration: {latestRun}"));
                }
            }

            // Reached when latestRun is a known migration or nothing is applied; any difference
            // from the newest known version means migrations remain.
            return latestRun != latestExisting;
        }

        protected MeltetraMigrationRunner CreateMigrationRunner(IDbConnection connection)
        {
            var announcer = new TextWriterAnnouncer(s => _logger.Debug(s));
            var context = new RunnerContext(announcer)
            {
                Namespace = _initialMigration.Namespace
            };

            // The timeout is in seconds and becomes the global command timeout below.
            var options = new Migrator.MigrationOptions { PreviewOnly = false, Timeout = 60, };
            // STRICT makes the generator raise an error for expressions SQLite cannot express
            // instead of skipping them.
            var compatabilityMode = CompatibilityMode.STRICT;
            var generator = new MeltetraSQLiteGenerator() { CompatibilityMode = compatabilityMode };
            // A factory replaces the SQLiteProcessor registration and builds a
            // MeltetraSQLiteProcessor on the given connection. ActivatorUtilities passes the same
            // connection as the runner's extra constructor argument. The namespace filter limits
            // scanned migrations to the initial migration's namespace.
            var services = new ServiceCollection()
                .AddLogging(lb => lb.AddProvider(new AnnouncerLoggerProvider(announcer)))
                .AddFluentMigratorCore()
                .ConfigureRunner(rb => rb.AddSQLite()
                    .WithGlobalConnectionString(connection.ConnectionString)
                    .WithGlobalCommandTimeout(TimeSpan.FromSeconds(options.Timeout.Value))
                    .ScanIn(_initialMigration.Assembly).For.Migrations())
                .Configure<TypeFilterOptions>(o => o.Namespace = context.Namespace)
                .Configure<ProcessorOptions>(o => o.PreviewOnly = options.PreviewOnly)
                .AddScoped<SQLiteProcessor>(sp => new MeltetraSQLiteProcessor(connection, generator,
                    sp.GetRequiredService<ILogger<SQLiteProcessor>>(), sp.GetRequiredService<IOptionsSnapshot<ProcessorOptions>>(),
                    sp.GetRequiredService<SQLiteDbFactory>(), sp.GetRequiredService<IConnectionStringAccessor>(), sp))
                .AddScoped<IMigrationRunner>(sp => ActivatorUtilities.CreateInstance<MeltetraMigrationRunner>(sp, connection));
            // The cast holds because the IMigrationRunner factory above always creates a
            // MeltetraMigrationRunner.
            return (MeltetraMigrationRunner)services.BuildServiceProvider().GetRequiredService<IMigrationRunner>();
        }

        /// <summary>
        /// Hands the runner's log lines to the announcer, as the runner once did itself.
        /// </summary>
        private sealed class AnnouncerLoggerProvider : ILoggerProvider
        {
            private readonly IAnnouncer _announcer;
            public AnnouncerLoggerProvider(IAnnouncer announcer) => _announcer = announcer;
            /// <summary>
            /// Every category gets a logger over the same announcer.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName) => new AnnouncerFluentMigratorLogger(_announcer);
            public void Dispose() { }
        }

        /// <summary>
        /// GetOrAdd returns the same object for equal strings; two different strings for one
        /// database file get separate locks.
        /// </summary>
        protected static object GetLockObjectForType(string databaseConnectionString)
        {
            return _locks.GetOrAdd(databaseConnectionString, connectionString => new object());
        }
    }
}
