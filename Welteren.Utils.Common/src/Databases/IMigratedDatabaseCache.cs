/*
 * Contract for recording, per connection string, which migration behaviours have run, with
 * per-connection and global resets.
 */
namespace Welteren.Utils.Common.Databases
{
    public interface IMigratedDatabaseCache
    {
        bool MigrationAlreadyRun(string dbConnectionString, IMigrationBehaviour migrator);
        void AfterMigrationRun(string dbConnectionString, IMigrationBehaviour migrator);
        void ResetMigrationRun(string dbConnectionString);
        void ResetAll();
    }
}
