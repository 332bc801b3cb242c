/*
 * Copies the staged export directory to the final export directory, retrying failed copies up to
 * MaxRetryAttempts times (15 by default) with a new copier for each attempt. Cancellation is never
 * retried: it is rethrown at once, while any other failure is logged as a warning, shown in the
 * description and resets the step progress before the next attempt. When every attempt fails, the
 * last failure is thrown as the inner exception of a general one.
 */
using System;
using System.Threading;
using Maps.Common.Utils;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps
{
    public class CopyDataFromStagingAreaToFinalAreaStep : MineralogyExportJobStep
    {
        private string localExportDir;
        private string finalExportDir;
        private readonly IDirectoryActionFactory directoryActionFactory;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        public int MaxRetryAttempts { get; set; } = 15;

        public CopyDataFromStagingAreaToFinalAreaStep(IMineralogyLoggingService mineralogyLoggingService, MineralogyExportJob currentMineralogyJob, CancellationToken cancellationToken, IDirectoryActionFactory directoryActionFactory, string localExportDir, string finalExportDir) : base(currentMineralogyJob, cancellationToken)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.directoryActionFactory = directoryActionFactory;
            this.localExportDir = localExportDir;
            this.finalExportDir = finalExportDir;
        }

        public override void RunStep()
        {
            Description = "Moving data to Nanomin PC";
            mineralogyLoggingService.Info("Copying mineralogy project from staging area to final location.");
            int copyAttempt = 1;
            bool copySnapshotSuccess = false;
            Exception copyLayerException = null;
            // Example: attempts 1 and 2 fail and attempt 3 succeeds, so the user last sees "(2/15
            // retries)"; with a maximum of 0 or less the loop body never runs and the step throws
            // with a null inner exception.
            while (!copySnapshotSuccess && copyAttempt <= MaxRetryAttempts)
            {
                try
                {
                    // Checked before each attempt, so a stop request between retries ends the step
                    // without another copy.
                    CheckForStopRequest();
                    IDirectoryActionWithProgress directoryCopier = directoryActionFactory.CreateDirectoryCopier(localExportDir, finalExportDir, CancelToken);
                    directoryCopier.ProgressChanged += ((o, progress) => { StepProgress = progress / 100d; });
                    directoryCopier.Start();
                    copySnapshotSuccess = true;
                    copyLayerException = null;
                }
                catch (OperationCanceledException e)
                {
                    throw new OperationCanceledException("user canceled copy of mineralogy tile set", e);
                }
                catch (Exception copyException)
                {
                    copyLayerException = copyException;
                    mineralogyLoggingService.Warn($"Failed to copy mineralogy project to final export location. Attempt #{copyAttempt}/{MaxRetryAttempts}.\n\n" +
                        $"project to move:\n{localExportDir}\n" +
                        $"to\n{finalExportDir}",
                        copyException);
                    Description = $"Moving failed. Retrying...({copyAttempt}/{MaxRetryAttempts} retries)";
                    // Progress drops back to 0 because the next attempt starts over with a new
                    // copier.
                    StepProgress = 0.0;
                    ++copyAttempt;
                }
            }
            
            if (!copySnapshotSuccess)
            {
                throw new Exception("Failed to copy the exported mineralogy project to the " + finalExportDir + ".\n", copyLayerException);
            }
            StepProgress = 1.0;
        }
    }
}
