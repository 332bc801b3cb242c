/*
 * Holds the shared test for whether a SQLite database matches the migrations this assembly knows.
 * Subclasses pass in two delegates: one gets a runner from a service provider, the other reads the
 * applied versions from that runner. RequiresMigration compares the newest applied version with
 * the newest loaded migration. It throws when the database holds a version this assembly lacks. A
 * static lock table lets subclasses make work on the same database run one caller at a time.
 */
using FluentMigrator.Runner;
using FluentMigrator.Runner.Versioning;
using Microsoft.Extensions.DependencyInjection;
using Welteren.Utils.Common.Databases;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour
{
    public abstract class MigrationBehaviourBase : IMigrationBehaviour
    {
        protected readonly Func<IServiceProvider, IMigrationRunner> getRunner;
        protected readonly Func<IMigrationRunner, IVersionInfo> getVersionInfo;
        /// <summary>
        /// The table is static, so every subclass and instance shares it. Nothing here removes
        /// entries, so each distinct key keeps its lock object for the life of the process.
        /// </summary>
        protected static readonly ConcurrentDictionary<string, object> _locks = new ConcurrentDictionary<string, object>();
        public MigrationBehaviourBase(
            Func<IServiceProvider, IMigrationRunner> getRunner,
            Func<IMigrationRunner, IVersionInfo> getVersionInfo)
        {
            this.getVersionInfo = getVersionInfo;
            this.getRunner = getRunner;
        }

        public abstract void Prepare(IDbConnection connection);
        /// <summary>
        /// Wraps the string in a SQLiteConnection, hands it to the subclass overload and disposes
        /// it afterward.
        /// </summary>
        public void Prepare(string connectionString)
        {
            using (var connection = new SQLiteConnection(connectionString))
            {
                this.Prepare(connection);
            }
        }

        /// <summary>
        /// Gets the runner through the subclass delegate, then uses the static comparison.
        /// </summary>
        protected bool RequiresMigration(IServiceProvider serviceProvider, out long latestRun, out long latestExisting)
        {
            var runner = getRunner.Invoke(serviceProvider);
            return RequiresMigration(runner, getVersionInfo, out latestRun, out latestExisting);
        }

        protected static bool RequiresMigration(
            IMigrationRunner runner,
            Func<IMigrationRunner, IVersionInfo> localGetVersionInfo)
        {
            // Discards both version numbers for callers that only need the yes/no answer.
            return RequiresMigration(runner, localGetVersionInfo, out var _, out var _);
        }

        /// <summary>
        /// Last() on the loaded list is taken as the newest migration, so this relies on the list
        /// being ordered by version. An empty list makes Last() throw.
        /// </summary>
        protected static bool RequiresMigration(
            IMigrationRunner runner,
            Func<IMigrationRunner, IVersionInfo> localGetVersionInfo,
            out long latestRun,
            out long latestExisting)
        {
            var appliedMigrations = localGetVersionInfo.Invoke(runner);
            var migrationList = runner.MigrationLoader.LoadMigrations();

            latestRun = appliedMigrations.Latest();
            latestExisting = migrationList.Last().Key;

            // With no applied migrations the unknown-version check is skipped. The result then
            // depends only on the final comparison.
            if (appliedMigrations.AppliedMigrations().Any())
            {
                // An applied version missing from the loaded list means newer code migrated the
                // database. For example, applied 202501010000 while this assembly stops at
                // 202412160900 throws here.
                if (migrationList.ContainsKey(latestRun) == false)
                    throw new InvalidDatasetException(
                        "This dataset has been upgraded with a newer version of the software. Please upgrade to be able to view this dataset.",
                        new InvalidDataException($"Latest existing Migration: {latestExisting}, Latest run migration: {latestRun}"));
            }
            // Only the two newest versions are compared. Applied 202412061200 against newest
            // 202412160900 returns true, and equal values return false.
            return latestRun != latestExisting;
        }

        /// <summary>
        /// GetOrAdd returns the same object for the same string, so locking on it puts callers with
        /// one key in line. Keys compare exactly, so callers must normalise them, as Migrator does
        /// by lowercasing.
        /// </summary>
        protected static object GetLockObjectForType(string databaseConnectionString)
        {
            return _locks.GetOrAdd(databaseConnectionString, connectionString => new object());
        }
    }
}
