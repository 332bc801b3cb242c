/*
 * Runs a fixed sequence of five export steps for one mineralogy job: saving the stitched corner
 * and fiducial data, exporting to the staging directory, copying staging to the final directory,
 * deleting the staging copy, and optionally triggering classification. Start executes the steps
 * one after another on the calling thread, so an exception from any step ends the run and the
 * later steps never start. While a step runs, its progress and description events are forwarded as
 * this object's own events, with the step progress folded into one overall fraction. Each step's
 * duration and the total are written to the log.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Maps.Common.Utils;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingProcess
{
    public class MineralogyExportProcess : IMineralogyExportProcess
    {
        public event EventHandler<double> ProgressChanged;
        public event EventHandler<string> DescriptionChanged;

        /// <summary>
        /// Order matters: each step's index in this list is also its slot in the overall progress,
        /// and cleanup comes after the copy so that a failed copy, which throws out of Start,
        /// leaves the staging data in place.
        /// </summary>
        List<MineralogyExportJobStep> steps;
        protected string performanceTimeLongFormat = @"hh\:mm\:ss\.ff";
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        public MineralogyExportProcess(IMineralogyLoggingService mineralogyLoggingService, IMineralogyLayerDataService mineralogyLayerDataService, IPositionsCalculator positionsCalculator, INanominDatabaseService nanominDatabaseService, IBseStitchedPyramidFinder bseStitchedPyramidFinder, IMineralogyDataExporter mineralogyDataExporter, IDirectoryActionFactory directoryActionFactory, INanominAppService nanominAppService, MineralogyExportJob currentMineralogyJob, CancellationToken cancelToken, string localExportedDir, string finalExportDir)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            steps = new List<MineralogyExportJobStep>()
            {
                new SaveStitchedImageDataStep(mineralogyLoggingService, currentMineralogyJob, cancelToken, positionsCalculator, nanominDatabaseService, bseStitchedPyramidFinder),
                new ExportToStagingAreaStep(mineralogyLoggingService, currentMineralogyJob, cancelToken, mineralogyDataExporter, localExportedDir),
                new CopyDataFromStagingAreaToFinalAreaStep(mineralogyLoggingService,currentMineralogyJob,cancelToken,directoryActionFactory, localExportedDir, finalExportDir),
                new CleanUpStagingAreaStep(mineralogyLoggingService, currentMineralogyJob, cancelToken, directoryActionFactory, localExportedDir),
                new TriggerClassificationStep(mineralogyLoggingService, mineralogyLayerDataService, currentMineralogyJob, cancelToken, nanominAppService, finalExportDir)
            };
        }

        public void Start()
        {
            DateTime totalStituationStartTime = DateTime.Now;

            foreach (MineralogyExportJobStep step in steps)
            {
                DateTime executeStepStartTime = DateTime.Now;
                // Handlers are attached per step and removed in finally so a throwing step doesn't
                // stay subscribed; the timing log is skipped for a throwing step because the
                // exception leaves the loop first.
                try
                {
                    step.StepProgressChanged += Step_StepProgressChanged;
                    step.DescriptionChanged += Step_DescriptionChanged;
                    
                    step.RunStep();
                }
                finally
                {
                    step.StepProgressChanged -= Step_StepProgressChanged;
                    step.DescriptionChanged -= Step_DescriptionChanged;
                }
                LogPerformance(step.GetType().Name, executeStepStartTime);
            }
            LogPerformance("Total Export Time", totalStituationStartTime);
        }

        private void LogPerformance(string node, DateTime startTime)
        {
            string logString = $"[Mineralogy Export Performance][{node}] Execute time: " + (DateTime.Now - startTime).ToString(performanceTimeLongFormat);
            mineralogyLoggingService.Info(logString);
        }

        private void Step_DescriptionChanged(object sender, string newDescription)
        {
            this.DescriptionChanged?.Invoke(this, newDescription);
        }

        private void Step_StepProgressChanged(object sender, double stepProgress)
        {
            MineralogyExportJobStep step = sender as MineralogyExportJobStep;
            // Overall progress is (index + step fraction) / step count; with five steps, the third
            // step (index 2) at 0.5 gives (2 + 0.5) / 5 = 0.5.
            int stepIndex = steps.IndexOf(step);
            OnProgressChanged((stepIndex + stepProgress) / steps.Count);
        }

        void OnProgressChanged(double progress)
        {
            this.ProgressChanged?.Invoke(this, progress);
        }
    }
}
