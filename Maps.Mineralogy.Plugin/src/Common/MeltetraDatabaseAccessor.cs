/*
 * Gives access to the mineral reference database by wrapping a context factory and a data loader
 * factory. The constructor migrates the schema to the latest version, builds one RecipeValidator
 * that every caller shares, and reads the distinct system configurations once into a sorted list
 * that is cached for the accessor's lifetime. The remaining methods either hand out new contexts
 * and loaders from the factories or open a short-lived context for a single query. The accessor
 * keeps no reference to the contexts it hands out, so disposing them is up to the caller.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Rendario.Applications.SelveLix.Utils;
using Rendario.Applications.SelveLix.Utils.ColourTheme;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using SelveLixModel;
using SelveLixModel.RecipeHelpers;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MeltetraDatabaseAccessor : IMeltetraDatabaseAccessor
    {
        private readonly IMineralReferenceDbContextFactory mineralReferenceDbContextFactory;
        private readonly IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory;
        private readonly RecipeValidator recipeValidator;
        private readonly List<SystemConfiguration> allSystemConfigurations;

        public MeltetraDatabaseAccessor(IMineralReferenceDbContextFactory mineralReferenceDbContextFactory, IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory)
        {
            this.mineralReferenceDbContextFactory = mineralReferenceDbContextFactory;
            this.mineralReferenceDataLoaderFactory = mineralReferenceDataLoaderFactory;
            // The migration runs before the validator is built and before the first Connect, so
            // the query below reads a schema at the latest version.
            this.mineralReferenceDbContextFactory.MigrateToLatest();
            recipeValidator = new RecipeValidator(mineralReferenceDbContextFactory, mineralReferenceDataLoaderFactory, new WinformColourTheme());
            using (var dbContext = this.mineralReferenceDbContextFactory.Connect())
            {
                // Only the SystemConfig column is fetched, and the comparer-based Distinct runs
                // after materialising. The sort is case-insensitive by SEM model, then by detector
                // model, then by beam voltage. For example, "apreo" and "Apreo" tie on the first
                // key and are ordered by detector model. Later changes to the database do not show
                // up in this list.
                allSystemConfigurations = dbContext.ElementReferenceSpectra
                                                   .Select(e => new {SystemConfig = e.SystemConfig})
                                                   .ToList()       // pulls the column to the client
                                                   .Select(x => x.SystemConfig)    // now runs in‑memory
                                                   .Distinct()     // custom equality comparer inside SystemConfigurationHelper
                                                   .OrderBy(x => x.SEMModel, System.StringComparer.InvariantCultureIgnoreCase)
                                                   .ThenBy(x => x.XRayDetectorModel, System.StringComparer.InvariantCultureIgnoreCase)
                                                   .ThenBy(x => x.BeamVoltageKeV)
                                                   .ToList();
            }
        }
        
        public IXRayDbContext GetDbContext()
        {
            return mineralReferenceDbContextFactory.Connect();
        }

        public IMineralReferenceDataLoader GetDataLoaderFromResultsDatabase()
        {
            return mineralReferenceDataLoaderFactory.CreateFromResultsDatabase();
        }

        public IMineralReferenceDataLoader GetDataLoaderFromMineralReferenceDatabase()
        {
            return mineralReferenceDataLoaderFactory.CreateFromMineralReferenceDatabase();
        }

        public IRecipeValidator GetRecipeValidator()
        {
            return recipeValidator;
        }

        /// <summary>
        /// The same List instance is returned on every call, so a caller that changes it also
        /// changes what later callers receive.
        /// </summary>
        public List<SystemConfiguration> GetAllSystemConfigurations()
        {
            return allSystemConfigurations;
        }

        /// <summary>
        /// Only the first recipe with a matching name is checked. An unknown name gives false, and
        /// a recipe with no rule sets also gives false because Any is false on an empty sequence.
        /// RuleSets is read inside the using block, while the context is still open.
        /// </summary>
        public bool IsRecipeLongCount(string recipeName)
        {
            using (var dbContext = mineralReferenceDbContextFactory.Connect())
            {
                var recipe = dbContext.RecipesList.FirstOrDefault(x => x.Name == recipeName);
                if (recipe == null)
                {
                    return false;
                }
                else
                {
                   return recipe.RuleSets.Any(x => x.LongAcquisition);
                }
            }
        }        
    }
}
