/*
 * Casts the runner to MigrationRunner to read its version info. Any other runner type makes the
 * cast give null and the member access throw.
 */
using FluentMigrator.Runner;
using FluentMigrator.Runner.Versioning;

namespace Rendario.Applications.SelveLix.Database.Fluent3.MigrationBehaviour
{
    static class RunnerVersion
    {
        internal static IVersionInfo GetVersionInfo(IMigrationRunner runner) => (runner as MigrationRunner).VersionLoader.VersionInfo;
    }
}
