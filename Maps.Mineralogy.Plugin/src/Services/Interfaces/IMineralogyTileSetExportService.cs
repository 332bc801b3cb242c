/*
 * Validates export directories and has an event for export location changes. The network check
 * returns a nullable bool, so callers must also handle a null answer.
 */
using System;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyTileSetExportService
    {
        bool IsDirectoryValidExportLocation(string exportLocation);

        bool CurrentExportLocationIsValid();

        bool? IsDirectoryANetworkLocation(string exportlocation);

        event EventHandler MineralogyTileSetExportLocationChanged;
    }
}
