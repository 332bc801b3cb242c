/*
 * Provides the shared lifecycle for job executions: callers run Setup, then Execute, then
 * Complete, and Execute refuses to run before Setup. Stop only raises a flag. Subclasses turn that
 * flag into a JobAbortedException at their own checkpoints by calling
 * CheckAndThrowIfStopRequested. Progress and status leave through events, which subclasses raise
 * with ChangeProgress and ChangeStatus.
 */
using System;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions {
    public abstract class JobExecution : IJobExecution {
        public event EventHandler<double> ProgressChanged;
        public event EventHandler<string> StatusChanged;

        protected readonly IMixedLoggingService loggingService;

        private bool isSetup;
        protected bool stopRequested;

        protected JobExecution(IMixedLoggingService loggingService) {
            this.loggingService = loggingService;
        }

        /// <summary>
        /// Overrides call this first, so an execution that was never set up fails with
        /// InvalidOperationException before doing any work.
        /// </summary>
        public virtual void Execute() {
            if(!isSetup) {
                throw new InvalidOperationException("Cannot execute this job execution until it is setup.");
            }
        }

        public virtual void Setup() {
            isSetup = true;
        }

        public virtual void Complete() {}

        public virtual void Stop() {
            loggingService.LogTrace(typeof(JobExecution), "Stop requested");
            stopRequested = true;
        }

        protected void ChangeStatus(string newStatusMessage) {
            StatusChanged?.Invoke(this, newStatusMessage);
        }

        protected void ChangeProgress(double newProgress) {
            ProgressChanged?.Invoke(this, newProgress);
        }

        protected void CheckAndThrowIfStopRequested() {
            if(stopRequested) {
                throw new JobAbortedException();
            }
        }
    }
}
