/*
 * Sets OxygenImportance to 13.5 on the Recipe row named Bauxite; Down leaves the value as is.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202204181211)]
    public class BauxiteRecipeOxygenImportanceColUpdate : Migration
    {
        public override void Up()
        {
            // Rows with other names are untouched.
            this.Execute.Sql("UPDATE Recipe SET OxygenImportance=13.5 WHERE Name=\"Bauxite\"");
        }

        public override void Down()
        {
        }
    }
}
