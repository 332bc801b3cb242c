/*
 * Empties ModalMinRecords and then adds one Mineral row whose Id is MineralId.Unmeasured, with
 * TraceMineral 0 and Position -1. The delete is plain SQL, while the insert uses a SQLite command
 * inside Execute.WithConnection so the Guid can be bound as a typed parameter; Down throws, so the
 * migration cannot be rolled back.
 */
using System;
using System.Data;
using System.Data.SQLite;
using FluentMigrator;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Announcers;
using FluentMigrator.Runner.Initialization;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201611081316)]
    public class AddUnmeasuredMineral : MeltetraMigration
    {
        public override void Up()
        {
            // delete existing modal results
            Execute.Sql("DELETE FROM ModalMinRecords");

            // add the unmeasured mineral to the database
            Execute.WithConnection((c, t) =>
            {
                var sql = @"INSERT INTO Mineral (Id,TraceMineral,Position)
                                                 VALUES (@Id, 0, -1)";

                using (var command = c.CreateCommand())
                {
                    // Binds the command to the transaction the runner supplies, so the insert runs
                    // as part of it.
                    command.Transaction = t;
                    command.CommandText = sql;

                    command.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid)
                    {
                        Value = MineralId.Unmeasured.AsGuid
                    });

                    command.ExecuteNonQuery();
                }
            });
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
