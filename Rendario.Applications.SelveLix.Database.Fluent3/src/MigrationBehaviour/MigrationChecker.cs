/*
 * Checks a database against this assembly's migrations and applies nothing. Each call builds a
 * runner scope from the connection's string and asks the base class to compare versions.
 */
using FluentMigrator.Runner;
using Microsoft.Extensions.DependencyInjection;
using Welteren.Utils.Common.Databases;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour
{
    public class MigrationChecker : MigrationBehaviourBase, IMigrationChecker
    {

        /// <summary>
        /// Resolves IMigrationRunner from the scope and reads versions through RunnerVersion.
        /// </summary>
        public MigrationChecker() : base(s => s.GetRequiredService<IMigrationRunner>(), RunnerVersion.GetVersionInfo)
        {
        }

        public override void Prepare(IDbConnection connection)
        {
            using (var scope = ConfigurationService.CreateScopedServices(connection.ConnectionString))
            {
                // A database that is behind throws here with both version numbers. A database that
                // is ahead has already thrown from the base check with its own message.
                if (RequiresMigration(scope.ServiceProvider, out var latestRun, out var latestExisting))
                {
                    var databaseName = connection.ConnectionString.GetMineralDatabaseFromDbConnectionString();
                    throw new InvalidDatasetException($"This dataset ({databaseName}) has not been upgraded to the latest version of the software. Migration info" +
                        $" - latest run {latestRun} vs latest existing {latestExisting}", new System.MissingFieldException(nameof(RequiresMigration)));
                }
            }
        }

        /// <summary>
        /// Throws only when the database holds a version unknown to this assembly. A database that
        /// is merely behind passes without error.
        /// </summary>
        public void ThrowIfUnknownMigrationsPresent(IDbConnection connection)
        {
            using (var scope = ConfigurationService.CreateScopedServices(connection.ConnectionString))
            {
                var requires = RequiresMigration(scope.ServiceProvider, out var latestRun, out var latestExisting);
            }
        }
    }
}
