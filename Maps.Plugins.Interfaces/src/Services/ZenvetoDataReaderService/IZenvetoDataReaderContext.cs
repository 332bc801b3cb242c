/*
 * Shared state for one read: the target layer group, current directory, progress tracker and
 * cancellation token, plus a mutable Guid-to-Guid translation table and a mutable list of created
 * layer Guids.
 */
namespace Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using Maps.Plugins.Interfaces.Services.DataImportService;

    public interface IZenvetoDataReaderContext
    {
        ILayerGroup TargetGroup { get; }
        string CurrentDirectory { get; }
        IProgressTracker ProgressTracker { get; }
        CancellationToken CancelToken { get; }

        Dictionary<Guid, Guid> GuidTranslationTable { get; }

        List<Guid> CreatedLayersGuids { get; }
    }
}
