/*
 * Lets a migration be handed a transaction and a connection for a separate migration step.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator;
    using System.Data;

    public interface IMeltetraMigration 
    {
        IDbTransaction Transaction { get; set; }

        void OutOfTransactionMigration(IDbConnection connection);
    }
}
