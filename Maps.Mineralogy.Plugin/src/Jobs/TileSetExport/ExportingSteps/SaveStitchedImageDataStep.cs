/*
 * Records the final stitch result for the job before any files are exported: it computes the
 * stitched layer's corner stage positions and fiducial positions without rotation, finds the BSE
 * pyramid path for the tile layer and the stitch target file, and writes all of them into the tile
 * layer's database entry. Progress moves through fixed milestones of 0.10, 0.30 and 1.0 rather
 * than measured work.
 */
using System.Linq;
using System.Threading;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps
{
    public class SaveStitchedImageDataStep : MineralogyExportJobStep
    {
        private readonly IPositionsCalculator positionsCalculator;
        private readonly INanominDatabaseService nanominDatabaseService;
        private readonly IBseStitchedPyramidFinder bseStitchedPyramidFinder;
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        public SaveStitchedImageDataStep(IMineralogyLoggingService mineralogyLoggingService, MineralogyExportJob currentMineralogyJob, CancellationToken cancellationToken, IPositionsCalculator positionsCalculator, INanominDatabaseService nanominDatabaseService, IBseStitchedPyramidFinder bseStitchedPyramidFinder) : base(currentMineralogyJob, cancellationToken)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.positionsCalculator = positionsCalculator;
            this.nanominDatabaseService = nanominDatabaseService;
            this.bseStitchedPyramidFinder = bseStitchedPyramidFinder;
        }

        public override void RunStep()
        {
            Description = "Saving final stitch data";
            // Corner and fiducial positions are taken from the stitched image layer, while the
            // pyramid lookup and the save use the tile layer.
            CornerStagePosition[] cornerPositions = GetStitchedLayerCornerPositions();
            StepProgress = 0.10;
            var fiducialPositions = GetFiducialStagePositions();
            StepProgress = 0.30;
            SaveStitchedInfo(CurrentMineralogyJob.MineralogyTileLayer, CurrentMineralogyJob.StitchJobTargetFileName, cornerPositions, fiducialPositions);
            StepProgress = 1.0;
            // The stop request is only checked after the database update, so a cancel raised
            // during this step still lets the entry be written before the step throws.
            CheckForStopRequest();
        }

        private System.Collections.Generic.IEnumerable<FiducialPosition> GetFiducialStagePositions()
        {
            mineralogyLoggingService.Info($"Getting fiducial stage positions mineralogy tile set '{CurrentMineralogyJob.MineralogyTileLayer.DisplayName}'.");
            return positionsCalculator.GetFiducialPositionsNoRotation(CurrentMineralogyJob.MineralogyStitchedLayer);
        }

        private CornerStagePosition[] GetStitchedLayerCornerPositions()
        {
            mineralogyLoggingService.Info($"Getting final stitched info for mineralogy tile set '{CurrentMineralogyJob.MineralogyTileLayer.DisplayName}'.");
            // ToArray materialises the corners here, before progress reaches 0.10, rather than
            // when the save enumerates them.
            return positionsCalculator.GetStitchedLayerCornerStagePositionsNoRotation(CurrentMineralogyJob.MineralogyStitchedLayer).ToArray();
        }

        private void SaveStitchedInfo(ITileLayer tileLayer, string stitchJobTargetFileName, System.Collections.Generic.IEnumerable<CornerStagePosition> cornerPositions, System.Collections.Generic.IEnumerable<FiducialPosition> fiducialPositions)
        {
            mineralogyLoggingService.Info($"Saving final stitched info for mineralogy tile set '{tileLayer.DisplayName}'.");
            // The pyramid path is resolved first because the database update stores it alongside
            // the positions.
            string bsePyramidPath = bseStitchedPyramidFinder.FindBsePyramidPath(tileLayer, stitchJobTargetFileName);
            nanominDatabaseService.UpdateTileLayerEntryWithFinalResult(tileLayer, bsePyramidPath, cornerPositions, fiducialPositions);
        }
    }
}
