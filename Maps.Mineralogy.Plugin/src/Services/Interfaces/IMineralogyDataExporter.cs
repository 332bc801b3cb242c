/*
 * Copies a mineralogy tile layer's data into a target directory. It reports double progress values
 * through a callback and takes a cancellation token.
 */
using System;
using System.Threading;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyDataExporter
    {
        void CopyMineralogyData(ITileLayer sourceMineralogyTileLayer,
                                string targetDirectory,
                                Action<double> progressCallback,
                                CancellationToken cancellationToken);
    }
}
