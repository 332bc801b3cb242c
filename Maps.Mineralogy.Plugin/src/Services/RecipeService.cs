/*
 * Keeps a sorted, de-duplicated list of recipe names taken from the MELTETRA database and
 * announces when it is refreshed. Both a database update and a change in the Nanomin connection
 * start a refresh on a background task. The task queries the database only while Nanomin is
 * connected. RecipeNamesChanged is raised after every refresh attempt, even when the names were
 * left as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Maps.Mineralogy.Plugin.Services
{
    public class RecipeService : IRecipeService
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;
        private readonly INanominAppService nanominAppService;

        public event EventHandler RecipeNamesChanged;
        /// <summary>
        /// Each read builds a new list, sorted case-insensitively by lower-casing. For example,
        /// {"b", "A", "c"} gives A, b, c.
        /// </summary>
        public List<string> RecipeNames => recipeNames.OrderBy(s => s.ToLower()).ToList();

        /// <summary>
        /// Replaced as a whole on each connected refresh instead of being modified, so names from
        /// an earlier refresh don't linger. It stays empty until the first connected refresh.
        /// </summary>
        private HashSet<string> recipeNames = new HashSet<string>();

        public RecipeService(IMineralogyLoggingService mineralogyLoggingService, IMeltetraDatabaseService meltetraDatabaseService, INanominAppService nanominAppService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.meltetraDatabaseService = meltetraDatabaseService;
            this.nanominAppService = nanominAppService;

            this.meltetraDatabaseService.MeltetraDatabaseUpdated += MeltetraDatabaseService_MeltetraDatabaseUpdated;
            this.nanominAppService.IsConnectedToNanominWcfServiceChanged += NanominWcfService_IsConnectedChanged;
        }

        private void NanominWcfService_IsConnectedChanged(object sender, EventArgs e)
        {
            mineralogyLoggingService.Info("updating recipes via connection update");
            UpdateRecipeList();
        }

        private void MeltetraDatabaseService_MeltetraDatabaseUpdated(object sender, EventArgs e)
        {
            mineralogyLoggingService.Info("updating recipes via meltetra database update");
            UpdateRecipeList();
        }

        private void UpdateRecipeList()
        {
            Task.Factory.StartNew(() =>
            {
                mineralogyLoggingService.Info("Updating list of recipes from MELTETRA database...");

                // When disconnected, including when the refresh was triggered by the disconnect
                // itself, the previous names are kept, but subscribers are still notified.
                if (nanominAppService.IsNanominConnected)
                {
                    recipeNames = GetRecipeNames(meltetraDatabaseService.GetRecipeValidator().GetValidRecipesForAllSemConfigurations());
                }
                else
                {
                    mineralogyLoggingService.Warn("Unable to update recipe list as we are not connected to nanomin service.", null);
                }

                RecipeNamesChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Merges the recipes of all SEM configurations into one set, so a name that is valid for
        /// several configurations appears once.
        /// </summary>
        private HashSet<string> GetRecipeNames(IEnumerable<KeyValuePair<ISemConfiguration, List<Recipe>>> semConfigrationToRecipesDict)
        {
            mineralogyLoggingService.Info("Getting recipe names");

            var recipeNamesHash = new HashSet<string>();
            foreach (var pair in semConfigrationToRecipesDict)
            {
                var recipes = pair.Value;
                foreach (var recipe in recipes)
                {
                    recipeNamesHash.Add(recipe.Name);
                }
            }

            mineralogyLoggingService.Info("Recipe names found: " + recipeNamesHash.Count);
            return recipeNamesHash;
        }
    }
}
