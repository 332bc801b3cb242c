/*
 * Pairs each distinct SEM configuration found among the stored element reference spectra with the
 * recipes valid for it. One database context is opened per call and is disposed only after every
 * configuration has been checked. Every recipe is loaded once with its rule sets, minerals and
 * spectra, then tested against each configuration in memory. A recipe counts as valid when its
 * mineral list for the configuration can be built without an InvalidOperationException and at
 * least one mineral has a spectrum.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Rendario.Applications.SelveLix.Utils.ColourTheme;

namespace SelveLixModel.RecipeHelpers
{
    /// <summary>Finds the recipes that can classify measurements of each SEM configuration.</summary>
    public interface IRecipeValidator
    {
        IEnumerable<KeyValuePair<ISemConfiguration, List<Recipe>>> GetValidRecipesForAllSemConfigurations();
    }

    /// <summary>
    /// A recipe is valid for a SEM configuration when its minerals can be read for that
    /// configuration (no mineral with two identical spectra) and at least one of them has a
    /// reference spectrum measured with it.
    /// </summary>
    public class RecipeValidator : IRecipeValidator
    {
        private readonly IMineralReferenceDbContextFactory mineralReferenceDbContextFactory;
        private readonly IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory;
        private readonly WinformColourTheme colourTheme;

        public RecipeValidator(IMineralReferenceDbContextFactory mineralReferenceDbContextFactory,
            IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory, WinformColourTheme colourTheme)
        {
            this.mineralReferenceDbContextFactory = mineralReferenceDbContextFactory;
            this.mineralReferenceDataLoaderFactory = mineralReferenceDataLoaderFactory;
            this.colourTheme = colourTheme;
        }

        public IEnumerable<KeyValuePair<ISemConfiguration, List<Recipe>>> GetValidRecipesForAllSemConfigurations()
        {
            using (var db = mineralReferenceDbContextFactory.Connect())
            {
                // ToList runs the query first, so grouping by the anonymous key happens in memory.
                // Configurations that differ only in other fields collapse to the first one met.
                var configurations = db.ElementReferenceSpectra.Select(e => e.SystemConfig).ToList()
                    .GroupBy(c => new { c.SEMModel, c.XRayDetectorModel, c.BeamVoltageKeV }).Select(g => g.First()).ToList();
                // The include path reads rule sets, minerals and their spectra up front, before
                // the recipes are checked against each configuration.
                var recipes = db.RecipesList.Include("RuleSets.Mineral.ListSpectrum").ToList();

                var result = new List<KeyValuePair<ISemConfiguration, List<Recipe>>>();
                foreach (ISemConfiguration configuration in configurations)
                {
                    result.Add(new KeyValuePair<ISemConfiguration, List<Recipe>>(configuration,
                        recipes.Where(r => IsValidForConfiguration(r, configuration)).ToList()));
                }
                // The list is fully built before the context is disposed, so callers can enumerate
                // it after return.
                return result;
            }
        }

        private static bool IsValidForConfiguration(Recipe recipe, ISemConfiguration configuration)
        {
            try
            {
                // Item2 is the spectrum paired with each mineral. A recipe whose minerals all lack
                // one for this configuration is rejected.
                return recipe.GetMineralsAndSpectraForConfiguration(configuration).Any(m => m.Item2 != null);
            }
            catch (InvalidOperationException)
            {
                // This exception rejects the recipe for this configuration only; other exceptions
                // propagate to the caller.
                return false;
            }
        }
    }
}

namespace Rendario.Applications.SelveLix.Utils.ColourTheme
{
    /// <summary>The colour theme of the WinForms recipe views.</summary>
    public class WinformColourTheme
    {
    }
}
