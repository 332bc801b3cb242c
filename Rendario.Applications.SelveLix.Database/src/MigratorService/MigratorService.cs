using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Rendario.Applications.SelveLix.Database.MigratorService.PostMigrations;
using Welteren.Utils.Common.Databases;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database.MigratorService
{
    /// <summary>
    /// Runs every registered migration provider against a database and checks that no provider sees
    /// migrations newer than the code knows.
    /// </summary>
    public class MigratorService : IMigratorService
    {
        /// <summary>
        /// The post-migration provider is seeded first and AddProvider always inserts before the
        /// last slot, so it stays last and runs after every real migration.
        /// </summary>
        internal readonly IList<IMigratorProvider> migratorProviders = new List<IMigratorProvider>()
        {
            new PostMigrations.MigratorProvider()
        };

        private readonly DatabaseMigrationManager databaseMigrationManager;

        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;
        public DatabaseMigrationManager DatabaseMigrationManager => databaseMigrationManager;

        /// <summary>
        /// Creates a new instance of the MigratorService
        /// </summary>
        public MigratorService()
        {
            this.databaseMigrationManager = new DatabaseMigrationManager(new MigratedDatabaseCacheManager());
        }

        /// <summary>
        /// Creates a new instance of the MigratorService
        /// </summary>
        /// <param name="databaseCache">The cache where to check if a database has already migrated</param>
        public MigratorService(IMigratedDatabaseCache databaseCache)
        {
            this.databaseMigrationManager = new DatabaseMigrationManager(databaseCache);
        }

        private void Migrator_MigrationIsAboutToHappen(object sender, MigrationEventArgs e)
        {
            MigrationIsAboutToHappen?.Invoke(this, e);
        }

        /// <summary>
        /// Adds a new provider to the service
        /// </summary>
        /// <param name="migratorProvider">The migration provider instance to add</param>
        public void AddProvider(IMigratorProvider migratorProvider)
        {
            // Inserting at Count - 1 keeps the post-migration provider at the end; with only the
            // seed present, a new provider lands at index 0.
            migratorProviders.Insert(migratorProviders.Count - 1, migratorProvider);
        }

        /// <summary>
        /// This is main entry point of the class it allows to migrate a database
        /// </summary>
        /// <param name="dbFile">The database file to migrate</param>
        /// <param name="requireExistingDB">If this is set to true then a FileDoesNotExistException will be thrown if the database provided does not exist</param>
        /// <param name="dbContextFactory">The DbContext factory used to create a DbContext instance from a connection and a boolean indicating if it requires write</param>
        /// <param name="logicMigration">A logic migration instance containing the migration that is required to run for this specific TDBContext (if there are any)</param>
        /// <param name="migrationStarted">This is for when a migration actually executes commands</param>
        /// <param name="migrationFinished">This is for when a migration finished (either failed or succeeded)</param>
        public void MigrateToLatest<TDBContext>(string dbFile,
            bool requireExistingDB,
            Func<DbConnection, bool, TDBContext> dbContextFactory,
            ILogicMigration logicMigration,
            Action<TimeSpan> retryConnectionEvent = null,
            Action migrationStarted = null,
            Action migrationFinished = null)
            where TDBContext : XRayDbContext
        {
            // Providers run in list order, so real migrations complete before the post-migration
            // step connects and runs the logic migration.
            RunForEachProvider(provider =>
            {
                // The handler is attached only for the duration of this provider's migration so
                // events are forwarded under this service as sender.
                provider.MigrationIsAboutToHappen += Migrator_MigrationIsAboutToHappen;
                provider.MigrateToLatest(dbFile, requireExistingDB, dbContextFactory, databaseMigrationManager, logicMigration, retryConnectionEvent, migrationStarted, migrationFinished);
                provider.MigrationIsAboutToHappen -= Migrator_MigrationIsAboutToHappen;
            });
        }

        /// <summary>
        /// This function return the IMigrationChecker of the latest migration version
        /// </summary>
        /// <remarks>
        /// The current code is not designed to support multiple IMigratorProvider instance, so this function will only return the last migration that is required (the second to last).
        /// This component needs to be redesigned to support multiple providers
        /// </remarks>
        /// <returns>The IMigrationChecker instance of the latest migration in the current code</returns>
        /// <exception cref="NotSupportedException">Thrown if there are no migrations registered yet</exception>
        public IMigrationChecker GetLatestMigrationChecker()
        {
            // The list always holds the post-migration provider, so fewer than two entries means
            // no real provider was added.
            if (migratorProviders.Count < 2)
            {
                throw new NotSupportedException("No migration providers have been registered, so unable to return the latest. Please use the 'AddProvider' to register at least one migration provider before calling this function");
            }

            // The post-migration provider is excluded because its checker is null; Last throws if
            // no other provider can serve.
            return migratorProviders.Last(provider => provider.CanServe() && !(provider is PostMigrations.MigratorProvider)).GetMigrationChecker();
        }

        /// <summary>
        /// this is used to detect when we are trying to open a database from a future version
        /// </summary>
        /// <param name="connection">The database connection to check</param>
        /// <exception cref="OperationCanceledException">Thrown if the database contains version that are newer than what is in the code. This would indicate that new features were used and saved in the database that are not compatible with the current version</exception>
        public void ThrowIfDataFromFutureVersion(IDbConnection connection)
        {
            // Providers with no checker are removed from the count, so the post-migration provider
            // never counts as a failure.
            int failedCount = 0;
            int providerCount = migratorProviders.Count;
            Exception lastException = null;

            foreach (var provider in migratorProviders)
            {
                try
                {
                    var migrationChecker = provider.GetMigrationChecker();

                    if (migrationChecker == null)
                    {
                        --providerCount;
                        continue;
                    }

                    migrationChecker.ThrowIfUnknownMigrationsPresent(connection);
                }
                catch (Exception e)
                {
                    lastException = e;
                    ++failedCount;
                }
            }

            // The database is rejected only when every provider with a checker failed; one passing
            // provider is enough to accept it.
            if (failedCount == providerCount)
            {
                throw lastException;
            }
        }

        private void RunForEachProvider(Action<IMigratorProvider> action)
        {
            List<Exception> fails = new List<Exception>();

            foreach (var provider in migratorProviders)
            {
                try
                {
                    if (provider.CanServe())
                    {
                        action(provider);
                    }
                }
                catch (Exception e)
                {
                    // Dataset and cancellation errors stop the loop at once, so later providers
                    // never run against that database.
                    if (e is InvalidDatasetException || e is OperationCanceledException)
                    {
                        throw;
                    }

                    // Other failures are collected so the remaining providers still get their turn
                    // before one aggregate is thrown.
                    fails.Add(e);
                }
            }

            if (fails.Count > 0)
            {
                throw new AggregateException(fails);
            }
        }
    }
}
