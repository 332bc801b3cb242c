using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.Copying
{
    /// <summary>
    /// Copies results from the mineral components database to an xray result database
    /// </summary>
    public interface IRecipeCopier
    {
        /// <summary>
        /// Copies a recipe from the mineral reference database - returns true if successful
        /// </summary>
        bool CopyFromMineralReferenceDatabase(RecipeId recipeId, IXRayDbContextFactory destinationContextFactory);
    }
}
