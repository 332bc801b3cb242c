/*
 * Halves AssociationLength in GrainAssociations for the rows that pass the WHERE filter. The
 * update runs only when that table exists and is skipped on databases without it.
 */
using System;
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202207271545L)]
    public class ScaleGrainToGrainAssociationLengthBy50Percent : Migration
    {
        /// <summary>
        /// Each matched length is multiplied by 0.50, so 8.4 becomes 4.2. Rows whose
        /// AssociatedGrainId equals the blob literal keep their length.
        /// </summary>
        private const string sql = "UPDATE GrainAssociations SET AssociationLength = AssociationLength * 0.50 WHERE AssociatedGrainId != (X'00000000000000000000000000000000')";

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                if (DoesTableExist(c, t, "GrainAssociations"))
                {
                    using var command = c.CreateCommand();
                    command.Transaction = t;
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            });
        }

        private bool DoesTableExist(IDbConnection db, IDbTransaction t, string tableName)
        {
            // This local shadows the class-level sql constant, so the update text is not touched
            // here. The table name is passed as a bound parameter.
            var sql = "select count(*) from sqlite_master where name = @name";

            using var command = db.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;

            var parameter = command.CreateParameter();
            parameter.ParameterName = "@name";
            parameter.Value = tableName;
            command.Parameters.Add(parameter);

            var count = (Int64)command.ExecuteScalar();
            return count >= 1;

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
