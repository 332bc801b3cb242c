/*
 * Lets the user pick a Nanomin recipe for the current tile set's processing parameters from the
 * names the recipe service reports. The constructor subscribes to recipe-name and connection
 * changes. Both handlers queue UpdateRecipes, which UpdateUI also calls directly. UpdateRecipes
 * rebuilds AvailableRecipes with a leading no-recipe entry and drops a stored recipe that no
 * longer exists. The tooltip and status flags read the Nanomin service's connection and
 * installation state on each get, so they are current whenever UpdateRecipes raises their
 * notifications.
 */
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using System.Collections.Generic;
using System;
using System.Linq;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Common.PerseusBase;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.NanominRecipe
{
    public class NanominRecipeViewModel : BaseAcquisitonParameterViewModel
    {
        private readonly INanominAppService nanominAppService;
        private readonly IRecipeService recipeService;
        private readonly IDispatcherService dispatcherService;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        /// <summary>
        /// Placeholder inserted as the first list entry, and returned as the recipe while no
        /// tile-set parameters are loaded; it stands for no recipe being chosen.
        /// </summary>
        private string noRecipeSelectedName = string.Empty;
        private List<string> availableRecipes = new List<string>();

        public string NanominRecipe
        {
            get { return CurrentMineralogyTileSetParameters == null ? noRecipeSelectedName : CurrentMineralogyTileSetParameters.ProcessingParameters.NanominRecipe; }
            set
            {
                if (this.CurrentMineralogyTileSetParameters != null)
                {
                    this.CurrentMineralogyTileSetParameters.ProcessingParameters.NanominRecipe = value;
                    this.OnPropertyChanged(nameof(NanominRecipe));
                }
            }
        }

        /// <summary>
        /// The null-conditional chain makes this false when the service or its name list is null,
        /// because a lifted comparison with null is false, and also when the list is empty.
        /// </summary>
        public bool RecipesLoaded => recipeService?.RecipeNames?.Count > 0;

        public List<string> AvailableRecipes
        {
            get { return availableRecipes; }
            set
            {
                availableRecipes = value;
                this.OnPropertyChanged(nameof(AvailableRecipes));
            }
        }

        public string RecipesComboboxStatusToolTip
        {
            get
            {
                // The connection check comes first, so a disconnected service reports the
                // connection message even if the installation check would also fail.
                if (!IsConnectedToNanominWcfService)
                {
                    return "Nanomin connection is required for recipe processing.";
                }
                else if (!IsNanominInstalledAndConnected)
                {
                    return "Nanomin installation is required for recipe processing.";
                }
                else
                {
                    return string.Empty; // No issues, recipes are enabled
                }
            }
        }

        public bool IsConnectedToNanominWcfService => this.nanominAppService.IsNanominConnected;

        public bool IsNanominInstalledAndConnected => this.nanominAppService.IsNanominInstalled;

        public NanominRecipeViewModel(INanominAppService nanominAppService,
                                        IRecipeService recipeService,
                                        IDispatcherService dispatcherService,
                                        IAcquisitionJobDirector acquisitionJobDirector)
        {
            this.nanominAppService = nanominAppService;
            this.recipeService = recipeService;
            this.dispatcherService = dispatcherService;
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.recipeService.RecipeNamesChanged += RecipeService_RecipeNamesChanged;
            this.nanominAppService.IsConnectedToNanominWcfServiceChanged += NanominAppServiceOnIsConnectedToNanominWcfServiceChanged;
        }

        public override void UpdateUI()
        {
            UpdateRecipes();
        }

        private void UpdateRecipes()
        {
            // While Nanomin is not installed or an acquisition is running, the list and the
            // selected recipe are left as they are; only the notifications below are raised.
            if (this.IsNanominInstalledAndConnected && !acquisitionJobDirector.IsAcquisitionRunning)
            {
                var recipeNames = this.recipeService.RecipeNames.ToList();
                // Example: names A and B give the list placeholder, A, B, so the placeholder is
                // always index 0 and FirstOrDefault below picks it.
                recipeNames.Insert(0, noRecipeSelectedName);
                this.AvailableRecipes = recipeNames;
                // A stored recipe missing from the list is reset to the placeholder, e.g. stored C
                // with names A and B; when the service has no names, the stored value is kept and
                // only re-announced.
                if (this.RecipesLoaded && !AvailableRecipes.Contains(this.NanominRecipe))
                    this.NanominRecipe = this.AvailableRecipes.FirstOrDefault();
                else
                    this.OnPropertyChanged(nameof(NanominRecipe));
            }
           
            this.OnPropertyChanged(nameof(AvailableRecipes));
            this.OnPropertyChanged(nameof(RecipesLoaded));
            this.OnPropertyChanged(nameof(IsNanominInstalledAndConnected));
        }

        private void RecipeService_RecipeNamesChanged(object sender, EventArgs e)
        {
            // Queues the refresh through the dispatcher service instead of running it inline on
            // the thread that raised the event.
            this.dispatcherService.BeginInvoke(() => this.UpdateRecipes());
        }

        private void NanominAppServiceOnIsConnectedToNanominWcfServiceChanged(object sender, EventArgs e)
        {
            this.dispatcherService.BeginInvoke(() => this.UpdateRecipes());
        }

        protected override void Validate(string propertyName)
        {
        }
    }
}
