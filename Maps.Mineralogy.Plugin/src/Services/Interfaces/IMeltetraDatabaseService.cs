/*
 * Gives access to the Meltetra database: its context, recipe validator, recipe data and all system
 * configurations. Element reference spectra come either for a SEM configuration, as a dictionary
 * keyed by int, or for a detector model that has a default name. Mineral reference data is looked
 * up by configuration and recipe name. MeltetraDatabaseUpdated signals changes, and
 * IsRecipeLongCount answers for a recipe name.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Maps.Mineralogy.Plugin.Common;
using SelveLixModel.RecipeHelpers;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeltetraDatabaseService
    {
        IRecipeValidator GetRecipeValidator();

        IXRayDbContext GetMeltetraDatabaseContext();
        List<SystemConfiguration> GetAllSystemConfigurations();

        bool IsRecipeLongCount(string recipeName);

        event EventHandler MeltetraDatabaseUpdated;
        void TakeMELTETRASnapShot();

        Dictionary<int, ISpectrumForClassification<long>> GetSemConfigurationElementReferenceSpectra(
            ISemConfiguration configuration);

        IMineralReferenceData GetMineralReferenceData(ISemConfiguration configuration, string recipeName);

        RecipeData GetRecipeData(string recipeName);

        ElementReferenceSpectrum[] GetXRayDetectorModelElementReferenceSpectra(string DetectorModel = "XFlash 6 Series");

    }
}
