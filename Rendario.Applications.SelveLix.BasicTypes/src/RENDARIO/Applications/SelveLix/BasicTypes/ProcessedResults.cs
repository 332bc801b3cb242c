namespace Rendario.Applications.SelveLix.BasicTypes
{
    /// <summary>
    /// Outcome of checking whether processed results can be built; only CanCreate allows creation,
    /// every other value names the reason it is refused.
    /// </summary>
    public enum ProcessedResultsCreation
    {
        CanCreate,
        CannotCreateBecauseDataIsUnavailable,
        CannotCreateBecauseDataIsCorrupt,
        CannotCreateBecauseMineralDataIsMissing,
        CannotCreateBecauseEveryPixelHadLowCountRate,

        /// <summary>
        /// We have encountered a file from Maps 3.3 using our old 3.1 grain segmentation logic
        /// The proper files don't exist and the user will need to re-run minerla processing 
        /// </summary>
        CannotCreateBecauseMineralFolderFileStructureHasChanged
    }
    /// <summary>
    /// Builds a results factory bound to one measurement data source.
    /// </summary>
    public delegate IProcessedResultsFactory ProcessedResultsFactoryFactory(RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements.IMeasurementDataSource measurementDataSource);
}
