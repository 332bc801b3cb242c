/*
 * Compacts the database by running RawSql.CompactDatabaseCommands outside the migration
 * transaction, while Up does only the base work.
 */
using FluentMigrator;
using System.Data;
using Welteren.Utils.Common.Databases.Migrations;
using QemScan.SampleMeasurement;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201804201300)]
    public class Vacuum: MeltetraMigration
    {
        public override void Up()
        {
            base.Up();
        }

        public override void OutOfTransactionMigration(IDbConnection connection)
        {
            // One command object is reused and no transaction is attached to it; the commands run
            // in list order.
            using (IDbCommand command = connection.CreateCommand())
            {
                foreach (var sqlCommand in RawSql.CompactDatabaseCommands)
                {
                    command.CommandText = sqlCommand;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
