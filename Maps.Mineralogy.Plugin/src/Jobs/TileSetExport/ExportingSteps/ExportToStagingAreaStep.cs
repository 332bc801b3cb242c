/*
 * Writes the job's tile layer into the staging directory through the data exporter, passing the
 * job's cancel token and forwarding the exporter's progress callbacks as step progress.
 */
using System.Threading;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps
{
    public class ExportToStagingAreaStep : MineralogyExportJobStep
    {
        private string stagingAreaExportDir;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyDataExporter mineralogyDataExporter;
        public ExportToStagingAreaStep(IMineralogyLoggingService mineralogyLoggingService, MineralogyExportJob currentMineralogyJob, CancellationToken cancellationToken, IMineralogyDataExporter mineralogyDataExporter, string stagingAreaExportDir) : base(currentMineralogyJob, cancellationToken)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyDataExporter = mineralogyDataExporter;
            this.stagingAreaExportDir = stagingAreaExportDir;
        }

        public override void RunStep()
        {
            Description = "Exporting to staging area";
            mineralogyLoggingService.Info($"Exporting mineralogy tile set '{CurrentMineralogyJob.MineralogyTileLayer.DisplayName}' to staging area.");
            mineralogyDataExporter.CopyMineralogyData(
                CurrentMineralogyJob.MineralogyTileLayer,
                stagingAreaExportDir,
                (exportProgress) =>
                {
                    // Values are passed through unscaled, unlike the directory steps that divide a
                    // 0..100 percentage, so the overall progress mapping uses them directly as the
                    // step fraction.
                    StepProgress = exportProgress;
                },
                CancelToken);
            // Marks the step finished once the exporter returns, whatever the last reported value
            // was.
            StepProgress = 1.0;
        }
    }
}
