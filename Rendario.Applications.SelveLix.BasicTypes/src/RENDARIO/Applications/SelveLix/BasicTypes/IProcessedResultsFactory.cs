namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System;
    using Models;
    using MineralDatabase;
    using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults;
    using Report;

    /// <summary>
    /// A ProcessedResultsFactory creates the mid level representation of the processed data.
    /// Autofac 3.3.0: We use this factory to create IProcessedResults indirectly using IProcessedResultsFactory
    /// because we need to pass parameters to the constructor which rules out direct IProcessedResults instantiation
    /// </summary>
    public interface IProcessedResultsFactory
    {
        /// <summary>
        /// Reports whether and how results can be created before Create is called.
        /// </summary>
        ProcessedResultsCreation CanCreate { get; }

        /// <summary>
        /// Builds results from the databases and the classified recipe, given as an id paired with
        /// a string.
        /// </summary>
        IProcessedResults Create(
            IMineralDatabase mineralDatabase,
            IElementDatabase elementDatabase,
            Tuple<RecipeId, string> classifiedRecipe,
            IBseReporting porosityReporting);

        /// <summary> The folder on disk for the create Processed Results </summary>
        string DataFolder { get; }

        /// <summary>
        /// Delete the results, to place on disk.
        /// </summary>
        /// <param name="keepUnchangingFiles">Files that would otherwise be deleted upon recreation of the results, but needs to be preserved</param>
        void DeleteResults(bool keepUnchangingFiles = true);
    }
}
