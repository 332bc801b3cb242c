/*
 * Creates tile sets from a CSV file and returns the import result. Progress reporting and
 * cancellation are optional, and a null token means none was given.
 */
using System;
using System.Threading;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyCsvImportService
    {
        IMineralogyCsvImportResult CreateTileSetsFromCsv(string file,
                                                   Action<double> progressUpdate = null,
                                                   CancellationToken? cancelToken = null);
    }
}
