/*
 * Asynchronous, cancellable import of files into a layer group that returns a list of Guids. It
 * sits alongside registration of IDataImporter instances, file filter text and an in-progress flag
 * whose event carries a bool.
 */
namespace Maps.Plugins.Interfaces.Services.DataImportService;

using Common.EventAggregatorTypes;

public interface IDataImportService
{
    Task<IList<Guid>> ImportData(List<string> files, ILayerGroup targetGroup, IProgressTracker progressTracker,
                                 CancellationToken cancellationToken, ImporterType priorityImporter = ImporterType.Unknown);

    void RegisterImporter(IDataImporter importer);

    /// <summary>
    /// Defaults to BackscatteredElectron priority, whereas ImportData defaults to Unknown.
    /// </summary>
    string GetImportFilters(ImporterType priorityImporter = ImporterType.BackscatteredElectron);

    bool ImportInProgress { get; }
    event EventHandler<bool> ImportInProgressChanged;
}
