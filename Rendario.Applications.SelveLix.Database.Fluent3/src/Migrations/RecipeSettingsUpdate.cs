/*
 * Adds two required Recipe settings: LowCountPhotonThreshold, defaulting to 1000, and
 * RemoveLowCountXrays, defaulting to false. The defaults let these NOT NULL columns be added to a
 * table that already holds rows.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202110060925)]
    public class RecipeSettingsUpdate: Migration
    {
        public override void Up()
        {
            Alter.Table("Recipe")
                .AddColumn("LowCountPhotonThreshold").AsDouble().NotNullable().WithDefaultValue(1000)
                .AddColumn("RemoveLowCountXrays").AsBoolean().NotNullable().WithDefaultValue(false);
        }

        public override void Down()
        {
        }
    }
}
