using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;

namespace Rendario.Applications.SelveLix.Database.MineralReferenceData
{
    /// <summary>
    /// Main point of access for MineralReferenceData helpers, this service
    /// abstracts away the complexity of parsing a list of recipes that potentially define the same solid solutions as another previous recipe.  It ensures
    /// that these recipes are resolved, so that valid instances of ISpectrumConcentrationAllocation.ConcentrationSpecification can be returned based on the usage
    /// of these solid solutions.  Such a concretized set of solid solutions surfaced by the XrayDbContext can then be built into an ISolidSolution
    /// instance that can be provided to RulesetAnalyer.
    ///
    /// To provide the analyser with complex exchange group data with element representatives in multiple groups from multiple ruleset levels, we need to give the analyser
    /// possible concentration ranges for each element for evey spectrum based member of each exchange group.
    ///
    /// Also need to return MineralDatabaseVariation for analyser, mineral data persistence, and classification saving.
    ///
    /// ISemConfiguration is a business logic object that is constructed from the Recipe and its dependent data.
    /// </summary>
    public interface IMineralReferenceDataLoaderFactory
    {
        /// <summary>
        /// The two loaders differ only in the source database the recipe is read from: the results
        /// database or the mineral reference database.
        /// </summary>
        IMineralReferenceDataLoader CreateFromResultsDatabase();
        /// <summary>
        /// Reads from the mineral reference database. This is the same source that IRecipeCopier
        /// copies recipes from.
        /// </summary>
        IMineralReferenceDataLoader CreateFromMineralReferenceDatabase();
    }
}
