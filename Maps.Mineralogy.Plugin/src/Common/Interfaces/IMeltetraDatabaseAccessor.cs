/*
 * Declares access to the Meltetra databases. It covers a database context, mineral reference
 * loaders from the results and reference databases, a recipe validator, system configurations and
 * a long-count recipe check.
 */
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using SelveLixModel.RecipeHelpers;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IMeltetraDatabaseAccessor
    {
        IXRayDbContext GetDbContext();
        IMineralReferenceDataLoader GetDataLoaderFromResultsDatabase();
        IMineralReferenceDataLoader GetDataLoaderFromMineralReferenceDatabase();
        IRecipeValidator GetRecipeValidator();
        List<SystemConfiguration> GetAllSystemConfigurations();
        /// <summary>
        /// Answers by recipe name alone, so callers need no loaded recipe object to decide between
        /// long-count and basic paths.
        /// </summary>
        bool IsRecipeLongCount(string recipeName);
    }
}
