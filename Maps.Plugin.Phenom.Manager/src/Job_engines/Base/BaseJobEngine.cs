/*
 * Runs a job on a thread-pool thread and tracks its state, progress and status text, raising each
 * change event only when the value actually changes. Start checks the job type, resets progress,
 * stores the job, marks it Running and queues RunCurrentJob. RunCurrentJob calls the subclass's
 * StartCurrentJob and maps the outcome to CompletedOk, an abort or an error. State and progress
 * are also copied onto the current job when it is a JobBase.
 */
using System;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Data.Job;
using Maps.Common.PerseusBase;
using Maps.Common.Types;

namespace Maps.Plugin.Phenom.Manager.Job_engines.Base
{
    public abstract class BaseJobEngine : IJobEngine
    {
        private readonly IThreadPoolWrapper threadPoolWrapper;
        private bool canStart;
        private JobState jobState;
        private double progress;
        private string currentActivityDescription;

        protected abstract string JobEngineDescription { get; }
        public abstract bool UsesMicroscope { get; }
        public Guid EngineGuid { get; }

        public event EventHandler StateChanged;
        public event EventHandler CanStartChanged;
        public event EventHandler ProgressChanged;
        public event EventHandler CurrentActivityDescriptionChanged;
        public event EventHandler Stopped;
        public event EventHandler Completed;
        public event EventHandler<WarningEventArgs> Warning;
        public event EventHandler<JobErrorEventArgs> Error;

        protected BaseJobEngine(IThreadPoolWrapper threadPoolWrapper, Guid engineId)
        {
            this.threadPoolWrapper = threadPoolWrapper;
            EngineGuid = engineId;
        }

        public void Start(IJob job)
        {
            if (!CanServeJob(job))
            {
                throw new ArgumentException("Wrong job type.");
            }

            // State is set after CurrentJob so that Running is copied onto the new job; the work
            // then runs on the pool thread, so Start returns at once.
            Progress = 0;
            CurrentJob = job;
            State = JobState.Running;
            threadPoolWrapper.RunJobFromThreadPool(RunCurrentJob);
        }

        /// <summary>
        /// The unused sender parameter gives this method and ForwardProgress an event-handler
        /// shape.
        /// </summary>
        protected void ForwardStatus(object sender, string newStatus)
        {
            CurrentActivityDescription = newStatus;
        }

        protected void ForwardProgress(object sender, double newProgress)
        {
            Progress = newProgress;
        }

        /// <summary>
        /// Runs on the pool thread, so every event raised here reaches subscribers on that thread.
        /// Success forces progress to 1. An abort raises Stopped, and any other exception raises
        /// Error with SkipJob set when it is a JobSkippedException; both failure paths leave the
        /// state NotStarted.
        /// </summary>
        private void RunCurrentJob(object o)
        {
            try
            {
                StartCurrentJob();
                Progress = 1;
                State = JobState.CompletedOk;

                Completed?.Invoke(this, EventArgs.Empty);
            }
            catch (JobAbortedException)
            {
                State = JobState.NotStarted;
                Log.Info(this, $"{JobEngineDescription} aborted.");
                Stopped?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception exc)
            {
                State = JobState.NotStarted;
                Log.Error(this, "Exception during " + JobEngineDescription, exc);
                Error?.Invoke(this, new JobErrorEventArgs(exc) { SkipJob = exc is JobSkippedException });
            }
            finally
            {
                // Also covers exceptions thrown from inside the catch handlers or their event
                // subscribers: any outcome other than CompletedOk ends as NotStarted, and the
                // status text is cleared in every case.
                if (State != JobState.CompletedOk)
                {
                    State = JobState.NotStarted;
                }
                CurrentActivityDescription = string.Empty;
            }
        }

        protected abstract void StartCurrentJob();

        public IJob CurrentJob { get; private set; }

        public bool CanStart
        {
            get { return canStart; }
            protected set
            {
                if (canStart != value)
                {
                    canStart = value;
                    CanStartChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public JobState State
        {
            get { return jobState; }
            private set
            {
                // The job's state is updated before StateChanged fires, so handlers that read the
                // job see the new value.
                if (value != jobState)
                {
                    jobState = value;
                    UpdateCurrentJobState(value);
                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public double Progress
        {
            get { return progress; }
            protected set
            {
                // The comparison uses a tolerance, so changes too small to pass
                // DoubleEqualsWithDelta neither update the job nor raise ProgressChanged.
                if (!Maps.Common.Types.Decimal.DoubleEqualsWithDelta(progress, value))
                {
                    progress = value;
                    UpdateCurrentJobProgress(value);
                    ProgressChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public string CurrentActivityDescription
        {
            get { return currentActivityDescription; }
            protected set
            {
                if (currentActivityDescription != value)
                {
                    currentActivityDescription = value;
                    CurrentActivityDescriptionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public abstract bool CanServeJob(IJob job);
        public abstract bool SupportsStop { get; }

        public abstract bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> tupleCallback);
        public abstract void Stop();

        /// <summary>
        /// A job that is not a JobBase keeps its own state, and only the engine's copy changes.
        /// </summary>
        private void UpdateCurrentJobState(JobState state)
        {
            if (CurrentJob is JobBase currentJob)
            {
                currentJob.JobState = state;
            }
        }

        private void UpdateCurrentJobProgress(double progress)
        {
            if (CurrentJob is JobBase currentJob)
            {
                currentJob.Progress = progress;
            }
        }
    }
}
