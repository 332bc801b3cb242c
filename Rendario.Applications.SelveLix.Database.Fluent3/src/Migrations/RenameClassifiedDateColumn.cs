/*
 * Renames the TileSets column ClassifiedDate to LastModified through SQL text built by a shared
 * raw-SQL helper. Down is empty, so the rename stays after a rollback.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202202241130)]
    public class RenameClassifiedDateColumn: Migration
    {
        public override void Up()
        {
            Execute.Sql(Database.Fluent.Migrations.RawSqlMigrations.RenameColumnOnTable("TileSets","ClassifiedDate", "LastModified"));
        }

        public override void Down()
        {
        }
    }
}
