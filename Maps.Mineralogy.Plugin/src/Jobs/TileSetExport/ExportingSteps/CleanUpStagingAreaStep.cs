/*
 * Deletes the staging directory through a deleter from the factory and reports the deleter's
 * percentage progress as a 0..1 step fraction.
 */
using System.Threading;
using Maps.Common.Utils;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps
{
    public class CleanUpStagingAreaStep : MineralogyExportJobStep
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IDirectoryActionFactory directoryActionFactory;
        private string localExportedDir;

        public CleanUpStagingAreaStep(IMineralogyLoggingService mineralogyLoggingService, MineralogyExportJob currentMineralogyJob, CancellationToken cancellationToken, IDirectoryActionFactory directoryActionFactory, string localExportedDir) : base(currentMineralogyJob, cancellationToken)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.directoryActionFactory = directoryActionFactory;
            this.localExportedDir = localExportedDir;
        }

        public override void RunStep()
        {
            Description = "Cleaning up staging area";
            mineralogyLoggingService.Info("Cleaning up original copy in staging area.");
            IDirectoryActionWithProgress cleanUpTask = directoryActionFactory.CreateDirectoryDeleter(localExportedDir, CancelToken);
            // The deleter reports 0 to 100, so a report of 50 becomes a step progress of 0.5.
            cleanUpTask.ProgressChanged += (o, progress) => { StepProgress = progress / 100d; };
            cleanUpTask.Start();
            // Forces completion to 1.0 even if the deleter's last report fell short of 100.
            StepProgress = 1.0;
        }
    }
}
