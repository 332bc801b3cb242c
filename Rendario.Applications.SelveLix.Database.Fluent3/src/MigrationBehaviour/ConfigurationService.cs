/*
 * Builds a dependency-injection container whose FluentMigrator runner targets SQLite with the
 * given connection string and a 60-second command timeout, and loads migrations from the assembly
 * holding AcquisitionPerformanceMetrics. The caller gets a scope from that container.
 */
using FluentMigrator.Runner;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour
{
    public static class ConfigurationService
    {
        public static IServiceScope CreateScopedServices(string connectionString)
        {
            var serviceProvider = new ServiceCollection()
                .AddFluentMigratorCore()
                .ConfigureRunner(rb => rb
                    .AddSQLite()
                    .WithGlobalCommandTimeout(TimeSpan.FromSeconds(60))
                    .WithGlobalConnectionString(connectionString)
                    .ScanIn(typeof(Migrations.AcquisitionPerformanceMetrics).Assembly).For.Migrations())
                .BuildServiceProvider();

            // Each call builds a new provider, so runners for different connection strings share
            // no state. Callers dispose the returned scope with using.
            return serviceProvider.CreateScope();
        }
    }
}
