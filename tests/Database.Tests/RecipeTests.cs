/*
 * Tests that duplicating a recipe through the business layer gives a recipe with the new name and
 * a new Guid that keeps the original's settings and rule sets. Each test creates a fresh database
 * in a temporary folder, then creates and saves a recipe, duplicates it, saves again and compares
 * the copy with the original. A recipe on the default category palette is expected to share that
 * palette with its copy, while a recipe on a palette of its own is expected to get a cloned
 * palette. Gold supplies the mineral that the rule sets point at.
 */
using System;
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Meltetra.Business;
using Rendario.Meltetra.Business.Factory;
using Xunit;

namespace Database.Tests
{
    public class RecipeTests
    {
        [Fact]
        public void DuplicatedRecipeKeepsSettingsUnderTheNewName()
        {
            // The inner using disposes the business before the temporary folder that holds its
            // database file is disposed.
            using (var temp = new TempDatabaseFolder())
            using (var business = new MeltetraBusiness(Path.Combine(temp.Folder, "reference.db"), temp.MigratorService, temp.LogicMigration))
            {
                var palette = business.CategoryPalette.GetDefault();
                var recipe = business.Recipe.CreateRecipe("Gold ore", palette, business.ElementPalette.GetDefault());
                recipe.MineralsPerPixel = 3;
                var mineral = Gold();
                RecipeBusiness.CreateRuleSet(recipe, mineral).TraceMineral = true;
                business.SaveChanges();

                var copy = business.Recipe.DuplicateRecipe(recipe, "Gold ore 2");
                business.SaveChanges();

                Assert.Equal("Gold ore 2", copy.Name);
                Assert.NotEqual(recipe.Guid, copy.Guid);
                // The default palette is shared by reference, unlike the own palette in the next
                // test, which is cloned.
                Assert.Same(palette, copy.CategoryPalette);
                Assert.Same(recipe.ElementPalette, copy.ElementPalette);
                Assert.Equal(3, copy.MineralsPerPixel);
                var ruleSet = Assert.Single(copy.RuleSets);
                Assert.Same(mineral, ruleSet.Mineral);
                Assert.True(ruleSet.TraceMineral);
                // The rule set is a new object with its own Guid, but it still refers to the same
                // Mineral instance.
                Assert.NotEqual(recipe.RuleSets[0].Guid, ruleSet.Guid);
            }
        }

        [Fact]
        public void DuplicatingARecipeWithItsOwnPaletteClonesThePalette()
        {
            using (var temp = new TempDatabaseFolder())
            using (var business = new MeltetraBusiness(Path.Combine(temp.Folder, "reference.db"), temp.MigratorService, temp.LogicMigration))
            {
                var ownPalette = new Palette { Name = "Own" };
                business.CategoryPalette.GetAll().Add(ownPalette);
                var recipe = business.Recipe.CreateRecipe("Copper ore", ownPalette, business.ElementPalette.GetDefault());
                RecipeBusiness.CreateRuleSet(recipe, Gold());
                business.SaveChanges();

                var copy = business.Recipe.DuplicateRecipe(recipe, "Copper ore 2");
                business.SaveChanges();

                Assert.NotSame(ownPalette, copy.CategoryPalette);
                Assert.NotEqual(ownPalette.Guid, copy.CategoryPalette.Guid);
                // The cloned palette drops the name Own and is expected to carry a name that
                // parses as a Guid.
                Assert.True(Guid.TryParse(copy.CategoryPalette.Name, out _));
            }
        }
    
        internal static Mineral Gold()
        {
            var gold = new Mineral();
            gold.ListComponents.Add(new MineralComponent { ElementSymbol = "Au", Percentage = 100 });
            gold.AddNewProperty(new PropertyDescriptor { Name = "Density", DataType = TypeEnum.Numeric, ParentType = ParentTypeEnum.Mineral }, false);
            gold.ListProperties.Single().Value = 19.3;
            return gold;
        }
    }
}
