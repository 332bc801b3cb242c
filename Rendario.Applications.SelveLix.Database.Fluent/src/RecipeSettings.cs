/*
 * Adds three non-null settings columns to Recipe.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201508121759)]
    public class RecipeSettings :MeltetraMigration
    {
        public override void Up()
        {
            // Existing Recipe rows take the defaults: 3 minerals per pixel, a minimum
            // concentration of 10 and global list reduction on.
            Alter.Table("Recipe")
                    .AddColumn("MineralsPerPixel").AsInt32().NotNullable().WithDefaultValue(3)
                    .AddColumn("MinimumMineralConcentration").AsFloat().NotNullable().WithDefaultValue(10f)
                    .AddColumn("GlobalMineralListReduction").AsBoolean().NotNullable().WithDefaultValue(true);
        }
        
        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
