/*
 * Copies a recipe from a mineral reference database into a measurement database. The reference is
 * built through MeltetraBusiness with one recipe and one rule set. A zero-byte file used as the
 * reference makes the copy fail and return false, and the tests check what the measurement holds
 * afterwards.
 */
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.Copying;
using Rendario.Meltetra.Business;
using Rendario.Meltetra.Business.Factory;
using Xunit;

namespace Database.Tests
{
    public class RecipeCopierTests
    {
        [Fact]
        public void RecipeDataIsCopiedFromTheReferenceDatabaseIntoAMeasurement()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var referencePath = Path.Combine(temp.Folder, "reference.db");
                Recipe recipe;
                // The business object is disposed before the copy, which closes its hold on the
                // reference file.
                using (var business = new MeltetraBusiness(referencePath, temp.MigratorService, temp.LogicMigration))
                {
                    recipe = business.Recipe.CreateRecipe("Gold ore", business.CategoryPalette.GetDefault(), business.ElementPalette.GetDefault());
                    RecipeBusiness.CreateRuleSet(recipe, RecipeTests.Gold());
                    business.SaveChanges();
                }
                var measurement = temp.CreateMeasurementDb();
                var copier = new RecipeCopier(new MineralReferenceDbContextFactory(referencePath, temp.MigratorService, temp.LogicMigration));

                // A successful copy returns true and brings over the recipe's Guid, its name and
                // its one rule set.
                Assert.True(copier.CopyFromMineralReferenceDatabase(recipe.Id, measurement));

                using (var context = measurement.Connect(DbConnectMode.ReadOnly))
                {
                    var copied = Assert.Single(context.RecipesList.ToList());
                    Assert.Equal(recipe.Guid, copied.Guid);
                    Assert.Equal("Gold ore", copied.Name);
                    Assert.Single(copied.RuleSets);
                }

                // A copy that fails keeps the recipe data already in the measurement.
                var emptyReference = Path.Combine(temp.Folder, "empty.db");
                // An empty file stands for a reference database that cannot be read.
                File.WriteAllBytes(emptyReference, new byte[0]);
                var failing = new RecipeCopier(new MineralReferenceDbContextFactory(emptyReference, temp.MigratorService, temp.LogicMigration));
                // The failed copy returns false and keeps the recipe copied earlier.
                Assert.False(failing.CopyFromMineralReferenceDatabase(recipe.Id, measurement));

                using (var context = measurement.Connect(DbConnectMode.ReadOnly))
                    Assert.Equal("Gold ore", Assert.Single(context.RecipesList.ToList()).Name);
            }
        }

        [Fact]
        public void FailedCopyLeavesTheMeasurementWithoutRecipeData()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var emptyReference = Path.Combine(temp.Folder, "empty.db");
                File.WriteAllBytes(emptyReference, new byte[0]);
                var measurement = temp.CreateMeasurementDb();
                var copier = new RecipeCopier(new MineralReferenceDbContextFactory(emptyReference, temp.MigratorService, temp.LogicMigration));

                // The RecipeId comes from a new, unsaved Recipe. The copy fails and the
                // measurement keeps no recipe rows.
                Assert.False(copier.CopyFromMineralReferenceDatabase(new RecipeId(new Recipe()), measurement));

                using (var context = measurement.Connect(DbConnectMode.ReadOnly))
                    Assert.Empty(context.RecipesList.ToList());
            }
        }
    }
}
