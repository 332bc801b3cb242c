/*
 * Creates an export process for a mineralogy export job. It takes a cancellation token, a local
 * directory for exported data and a final export directory.
 */
using System.Threading;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingProcess;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyExportProcessFactory
    {
        IMineralogyExportProcess Create(MineralogyExportJob currentMineralogyJob, CancellationToken cancelTrigger,
            string localExportedDir, string finalExportDir);
    }
}
