using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.MineralReferenceData
{
    /// <summary>
    /// Service to create a particular instance of mineral reference data
    ///
    /// To include extensions to the data for dissimilar bases, etc.
    /// </summary>
    public interface IMineralReferenceDataLoader
    {
        /// <summary>
        /// Loads the recipe with the given id from the context passed in and computes its
        /// variations. The result also carries ValidationError and ValidationWarnings, which the
        /// caller should check before using it.
        /// </summary>
        IMineralReferenceData LoadRecipeAndComputeVariations(IMeltetraDbContext databaseContex, RecipeId recipeId, ISemConfiguration semConfiguration);
    }
}
