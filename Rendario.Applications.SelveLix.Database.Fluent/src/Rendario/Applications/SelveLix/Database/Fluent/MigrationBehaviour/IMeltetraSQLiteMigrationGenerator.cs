/*
 * Adds to FluentMigrator's generator an overload returning SQL for a SQLiteCreateTableExpression.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator;

    public interface IMeltetraSQLiteMigrationGenerator : IMigrationGenerator
    {
        string Generate(SQLiteCreateTableExpression expression);
    }
}
