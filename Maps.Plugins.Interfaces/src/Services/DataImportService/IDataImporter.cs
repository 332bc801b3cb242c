namespace Maps.Plugins.Interfaces.Services.DataImportService;

using System.Collections.Generic;
using Common.EventAggregatorTypes;

/// <summary>
/// One importer: CanImport tests a file list, Import runs a synchronous, cancellable import that
/// returns Guids, and the importer declares its file filters and ImporterType.
/// </summary>
public interface IDataImporter
{
    bool CanImport(List<string> files);
    IList<Guid> Import(List<string> files, ILayerGroup targetGroup, IProgressTracker progressTracker, CancellationToken cancelToken);
    List<string> SupportedFileFilters { get; }
    ImporterType ImporterType { get; }
}
