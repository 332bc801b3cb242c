/*
 * Rebuilds Recipe and RuleSet under their old names. New tables are created alongside, existing
 * rows are copied in, the originals are dropped and the copies are renamed. On the way, Recipe's
 * ElementPalette and CategoryPalette columns become ElementPalette_Id and CategoryPalette_Id.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;
    using FluentMigrator;

    [Migration(201507091043)]
    public class UpdateRecipePalettesColumns : MeltetraMigration
    {
        public override void Up()
        {
            var tableName1 = "RecipeNew";
            var recipeTable = MeltetraCreate.MeltetraTable(tableName1);
            recipeTable.WithColumn("Id").AsGuid().
                NotNullable().PrimaryKey().WithColumn("Name").AsString().NotNullable();
            recipeTable.WithColumn("ElementPalette_Id").AsGuid().Nullable();
            recipeTable.SQLiteForeignKey("fk_ElementPalette", null, "ElementPalette", "Id");
            recipeTable.WithColumn("CategoryPalette_Id").AsGuid().Nullable();
            recipeTable.SQLiteForeignKey("fk_Palette", null, "Palette", "Id");

            // Columns are matched by position, so ElementPalette lands in ElementPalette_Id. Ids
            // are kept, so RuleSet.Recipe_Id values still match.
            Execute.Sql("INSERT INTO " + tableName1 + " (Id, Name, ElementPalette_Id, CategoryPalette_Id ) " +
                        "SELECT Id, Name, ElementPalette, CategoryPalette FROM Recipe");

            var tableName2 = "RuleSetNew";
            var ruleSetTable = MeltetraCreate.MeltetraTable(tableName2);
            ruleSetTable.WithColumn("Id").AsGuid().NotNullable().PrimaryKey();
            ruleSetTable.WithColumn("TraceMineral").AsBoolean().NotNullable();
            ruleSetTable.WithColumn("Recipe_Id").AsGuid().NotNullable();
            // The recipe key points at RecipeNew, which is already filled above. Deleting or
            // updating a recipe or mineral cascades to its rule sets.
            ruleSetTable.SQLiteForeignKey("fk_" + tableName1, null, tableName1, "Id").OnDeleteOrUpdate(Rule.Cascade);
            ruleSetTable.WithColumn("Mineral_Id").AsGuid().NotNullable();
            ruleSetTable.SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
            ruleSetTable.WithColumn("SolidSolutionOverriden").AsBoolean().NotNullable().WithDefaultValue(false);

            // An old row with a null in any of these NotNullable columns makes the copy fail. The
            // false default only affects later inserts.
            Execute.Sql("INSERT INTO " + tableName2 +
                        " (Id, TraceMineral, Recipe_Id, Mineral_Id, SolidSolutionOverriden ) " +
                        "SELECT Id, TraceMineral, Recipe_Id, Mineral_Id, SolidSolutionOverriden FROM RuleSet");

            // RuleSet, whose rows carry Recipe_Id, is dropped before Recipe.
            Delete.Table("RuleSet");
            Delete.Table("Recipe");

            Rename.Table(tableName2).To("RuleSet");
            Rename.Table(tableName1).To("Recipe");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
