/*
 * Reads the measurement setup CSV file at a path into a list of MeasurementSetupCsv entries.
 */
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeasurementSetupCsvParser
    {
        List<MeasurementSetupCsv> Open(string path);
    }
}
