/*
 * Replaces the TileSets.SampleType column with a TEXT column whose default is
 * SampleType.Particles, as string interpolation formats it into the SQL.
 */
using System.Data;
using System.Data.SQLite;
using FluentMigrator;
using Welteren.Report.Types;


namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202406141523)]
    public class AddSampleTypeColumnToTilesetTable : Migration
    {
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                ChangeSampleTypeColumnType(c, t);
            });
        }

        private static void ChangeSampleTypeColumnType(IDbConnection c, IDbTransaction t)
        {
            // Both statements travel in one command on the migration transaction. Dropping the
            // column first discards any stored SampleType values, so every existing row ends up
            // holding the default.
            var sql = $"ALTER TABLE TileSets DROP COLUMN SampleType;" +
                      $"ALTER TABLE TileSets ADD COLUMN SampleType TEXT DEFAULT { SampleType.Particles};";

            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = sql;

                command.ExecuteNonQuery();
            }
        }

        public override void Down()
        {
        }
    }
}
