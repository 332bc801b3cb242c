using System;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces
{
    /// <summary>
    /// Interface of a job execution class.
    /// </summary>
    public interface IJobExecution
    {
        /// <summary>
        /// Setups the job execution before running.
        /// </summary>
        void Setup();
        
        /// <summary>
        /// Executes the job.
        /// </summary>
        void Execute();
        
        /// <summary>
        /// Completes the job execution.
        /// </summary>
        void Complete();
        
        /// <summary>
        /// Stops the job execution.
        /// </summary>
        void Stop();

        /// <summary>
        /// Raised as the execution advances, carrying the progress value.
        /// </summary>
        event EventHandler<double> ProgressChanged;

        /// <summary>
        /// Raised with a status text when the execution's state changes.
        /// </summary>
        event EventHandler<string> StatusChanged;
    }
}
