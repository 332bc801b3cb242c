/*
 * Base for the export steps: each step implements RunStep and reports through StepProgress and
 * Description, whose setters raise the matching events on every assignment, even when the value is
 * unchanged, so the export process can forward them.
 */
using System;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps
{
    public abstract class MineralogyExportJobStep
    {
        public event EventHandler<double> StepProgressChanged;
        public event EventHandler<string> DescriptionChanged;
        private double stepProgress;
        private string description;
        protected CancellationToken CancelToken;
        protected MineralogyExportJob CurrentMineralogyJob;

        public abstract void RunStep();

        public double StepProgress
        {
            get
            {
                return stepProgress;
            }
            // Only subclasses set progress; the export process expects a fraction from 0.0 to 1.0.
            protected set
            {
                stepProgress = value;
                this.StepProgressChanged?.Invoke(this, stepProgress);
            }
        }

        public string Description
        {
            get { return description; }
            protected set
            {
                description = value;
                this.DescriptionChanged?.Invoke(this, description);
            }
        }

        public MineralogyExportJobStep(MineralogyExportJob currentMineralogyJob, CancellationToken cancelToken)
        {
            this.CancelToken = cancelToken;
            this.CurrentMineralogyJob = currentMineralogyJob;
        }

        /// <summary>
        /// Throws OperationCanceledException when a stop was requested, which the job engine
        /// reports as a stop rather than an error.
        /// </summary>
        protected void CheckForStopRequest()
        {
            CancelToken.ThrowIfCancellationRequested();
        }
    }
}
