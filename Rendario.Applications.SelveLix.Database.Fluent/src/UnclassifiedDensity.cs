/*
 * Adds a nullable double UnclassifiedDensity column to Recipe, then sets it to 1 wherever it is
 * NULL, which right after the add means every existing row. Down is unsupported.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201911150900)]
    public class UnclassifiedDensity : MeltetraMigration
    {
        public override void Up()
        {
            Alter.Table("Recipe")
                .AddColumn("UnclassifiedDensity")
                .AsDouble()
                    .Nullable();

            // The backfill runs on the migration's connection inside its transaction. The column
            // has no default, so rows inserted later are not covered by this update.
            Execute.WithConnection((c, t) =>
            {
                var sql = string.Format("UPDATE Recipe SET UnclassifiedDensity = 1 WHERE UnclassifiedDensity IS NULL");

                using (var command = c.CreateCommand())
                {
                    command.Transaction = t;
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            });
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
