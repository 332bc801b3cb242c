/*
 * Checks a database without migrating it. Prepare throws InvalidDatasetException, reporting both
 * versions, when migrations are still pending. ThrowIfUnknownMigrationsPresent discards the
 * result, so only the exception that RequiresMigration raises for a newer database can escape it.
 */
using System;
using System.Data;
using FluentMigrator.Runner;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    public class MigrationChecker : MigrationBehaviourBase, IMigrationChecker
    {
        public MigrationChecker(Type initialMigration) : base(initialMigration)
        {
        }

        public override void Prepare(IDbConnection connection)
        {
            if (RequiresMigration(connection, out var latestRun, out var latestExisting))
            {
                var dbFileName = connection.ConnectionString.GetMineralDatabaseFromDbConnectionString();
                throw new InvalidDatasetException($"This dataset ({dbFileName}) has not been upgraded to the latest version of the software. Migration info - latest run {latestRun} vs latest existing {latestExisting}",
                    new MissingFieldException("RequiresMigration"));
            }
        }

        public void ThrowIfUnknownMigrationsPresent(IDbConnection connection)
        {
            var _ = RequiresMigration(connection, out var latestRun, out var latestExisting);
        }
    }
}
