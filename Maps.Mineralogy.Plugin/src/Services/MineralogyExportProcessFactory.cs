/*
 * Creates an export process for each mineralogy export job. The services it received in its
 * constructor are combined with per-job values: the job, a cancellation token and two directories.
 * Each Create call returns a new process, while the same service instances are shared by every
 * process it creates.
 */
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingProcess;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Common.Utils;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyExportProcessFactory : IMineralogyExportProcessFactory
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IBseStitchedPyramidFinder bseStitchedPyramidFinder;
        private readonly INanominDatabaseService nanominDatabaseService;
        private readonly INanominAppService nanominAppService;
        private readonly IPositionsCalculator positionsCalculator;
        private readonly IMineralogyDataExporter mineralogyDataExporter;
        private readonly IDirectoryActionFactory directoryActionFactory;
        
        /// <summary>
        /// Only stores the dependencies; nothing is built or checked until Create is called.
        /// </summary>
        public MineralogyExportProcessFactory(
            IMineralogyLoggingService mineralogyLoggingService
            , IMineralogyLayerDataService mineralogyLayerDataService
            , INanominAppService nanominAppService
            , INanominDatabaseService nanominDatabaseService
            , IBseStitchedPyramidFinder bseStitchedPyramidFinder
            , IPositionsCalculator positionsCalculator
            , IMineralogyDataExporter mineralogyDataExporter
            , IDirectoryActionFactory directoryActionFactory
            )
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.nanominAppService = nanominAppService;
            this.nanominDatabaseService = nanominDatabaseService;
            this.bseStitchedPyramidFinder = bseStitchedPyramidFinder;
            this.positionsCalculator = positionsCalculator;
            this.mineralogyDataExporter = mineralogyDataExporter;
            this.directoryActionFactory = directoryActionFactory;
        }

        /// <summary>
        /// Arguments are matched to the process constructor by position, and that order differs
        /// from this constructor's, so both must be kept in step whenever either signature changes.
        /// </summary>
        public IMineralogyExportProcess Create(MineralogyExportJob currentMineralogyJob, CancellationToken cancelTrigger, string localExportedDir, string finalExportDir)
        {
            return new MineralogyExportProcess(mineralogyLoggingService, mineralogyLayerDataService, positionsCalculator, nanominDatabaseService, bseStitchedPyramidFinder, mineralogyDataExporter, directoryActionFactory, nanominAppService, currentMineralogyJob, cancelTrigger, localExportedDir, finalExportDir);
        }
    }
}
