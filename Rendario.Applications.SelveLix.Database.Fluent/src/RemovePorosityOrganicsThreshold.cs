/*
 * Rebuilds Recipe and RuleSet by creating RecipeNew and RuleSetNew with their new column sets,
 * copying rows across with INSERT ... SELECT, dropping the old tables and renaming the new ones
 * into their place. Ids are copied unchanged, so RuleSet.Recipe_Id values still match Recipe rows
 * after the swap. RecipeNew must be filled before RuleSetNew because RuleSetNew declares a foreign
 * key to RecipeNew.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{

    /// <summary>
    /// We are removing some of the old ruleset columns that are no longer required (as they are controlled by other database tables
    /// and this will allow some flexibility in the way they are handled after services are written. This migration is a bit complicated due to
    /// foreign key constraints which have to be removed to perform the column removal. But they have to be added back in to recover the indexes
    /// which are removed when dropping the original tables.
    /// </summary>
    [Migration(201609281518)]
    public class RemovePorosityOrganicsThreshold : MeltetraMigration
    {
        public override void Up()
        {
            var recipeTable = MeltetraCreate.MeltetraTable("RecipeNew");
            recipeTable
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("Name").AsString().NotNullable();
            recipeTable
                    .WithColumn("ElementPalette_Id").AsGuid().Nullable();
            recipeTable
                    .SQLiteForeignKey("fk_ElementPalette", null, "ElementPalette", "Id");
            recipeTable
                    .WithColumn("CategoryPalette_Id").AsGuid().Nullable();
            recipeTable
                    .SQLiteForeignKey("fk_Palette", null, "Palette", "Id");
            recipeTable
                    .WithColumn("MineralsPerPixel").AsInt32().NotNullable().WithDefaultValue(3)
                    .WithColumn("MinimumMineralConcentration").AsFloat().NotNullable().WithDefaultValue(10f)
                    .WithColumn("GlobalMineralListReduction").AsBoolean().NotNullable().WithDefaultValue(true)
                    .WithColumn("UnclassifiedSpectralMatchThreshold").AsFloat().NotNullable().WithDefaultValue(90f)
                    .WithColumn("OxygenImportance").AsFloat().NotNullable().WithDefaultValue(0f)
                    .WithColumn("PreferFewerMineralsPerPixel").AsFloat().NotNullable().WithDefaultValue(0.9f)
                    .WithColumn("GlobalMinBulkConcentration").AsFloat().NotNullable().WithDefaultValue(1f)
                    .WithColumn("PorosityColour").AsString().NotNullable().WithDefaultValue("#FFFFFF")
                    .WithColumn("OrganicsColour").AsString().NotNullable().WithDefaultValue("#FFFF00")
                    .WithColumn("PorosityDensity").AsDouble().Nullable().WithDefaultValue(1)
                    .WithColumn("OrganicsDensity").AsDouble().Nullable().WithDefaultValue(1)
                    .WithColumn("UnclassifiedColour").AsString().NotNullable().WithDefaultValue("#FFC000");

           
            // The two column lists match by position and leave out UnclassifiedColour, so every
            // copied recipe gets #FFC000 in that column. The other defaults apply only to rows
            // inserted later, because listed columns keep their old values, and a NULL in any
            // listed column other than the two palette ids and the two densities makes this insert
            // fail.
            Execute.Sql(@"INSERT INTO RecipeNew (Id, Name, ElementPalette_Id, CategoryPalette_Id, MineralsPerPixel, MinimumMineralConcentration, GlobalMineralListReduction, UnclassifiedSpectralMatchThreshold, OxygenImportance,PreferFewerMineralsPerPixel, GlobalMinBulkConcentration, PorosityColour, OrganicsColour, PorosityDensity, OrganicsDensity) SELECT Id, Name, ElementPalette_Id, CategoryPalette_Id, MineralsPerPixel, MinimumMineralConcentration, GlobalMineralListReduction, UnclassifiedSpectralMatchThreshold, OxygenImportance,PreferFewerMineralsPerPixel, GlobalMinBulkConcentration, PorosityColour, OrganicsColour, PorosityDensity, OrganicsDensity FROM Recipe");

            // SolidSolutionOverriden keeps this spelling because the copy below selects a column
            // of the same name from RuleSet.
            var ruleSetTable = MeltetraCreate.MeltetraTable("RuleSetNew");
            ruleSetTable
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey();
            ruleSetTable
                .WithColumn("TraceMineral").AsBoolean().NotNullable();
            ruleSetTable
                .WithColumn("Recipe_Id").AsGuid().NotNullable();
            // Cascade on both keys means that deleting or updating a recipe or mineral also
            // deletes or updates its rule sets, when SQLite foreign key enforcement is on.
            ruleSetTable
                .SQLiteForeignKey("fk_RecipeNew", null, "RecipeNew", "Id").OnDeleteOrUpdate(System.Data.Rule.Cascade);
            ruleSetTable
                .WithColumn("Mineral_Id").AsGuid().NotNullable();
            ruleSetTable
                .SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id").OnDeleteOrUpdate(System.Data.Rule.Cascade);
            ruleSetTable
                .WithColumn("SolidSolutionOverriden").AsBoolean().NotNullable().WithDefaultValue(false);

            // This copy runs after RecipeNew is filled, so each Recipe_Id can find its recipe;
            // once keys are enforced, a RuleSet row whose recipe or mineral is missing would fail
            // here.
            Execute.Sql(@"INSERT INTO RuleSetNew (Id, TraceMineral, Recipe_Id, Mineral_Id, SolidSolutionOverriden ) SELECT Id, TraceMineral, Recipe_Id, Mineral_Id, SolidSolutionOverriden FROM RuleSet");

            Delete.Table("RuleSet");
            Delete.Table("Recipe");

            // Renaming afterwards gives the rebuilt tables the original names, which is only
            // possible once the old tables are gone.
            Rename.Table("RuleSetNew")
                .To("RuleSet");
            Rename.Table("RecipeNew")
                .To("Recipe");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
