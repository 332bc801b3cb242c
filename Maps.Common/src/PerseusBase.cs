using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Common.PerseusBase
{
    /// <summary>
    /// State of a job, of a job engine or of a job director.
    /// </summary>
    public enum JobState
    {
        NotStarted,
        Queued,
        Initial,
        Starting,
        Running,
        Executing,
        Paused,
        Stopping,
        Stopped,
        Interrupted,
        Completed,
        CompletedOk,
        Idle,
        Inactive,
        waiting
    }

    /// <summary>
    /// A job the host runs in its job queue (acquisition, stitching, processing, export ...).
    /// </summary>
    public interface IJob
    {
        Guid Guid { get; }

        string DisplayName { get; }

        JobState JobState { get; }

        double Progress { get; }

        bool IsScheduled { get; set; }

        bool CanBeStarted { get; }
    }

    /// <summary>
    /// A job that acquires a tile layer.
    /// </summary>
    public interface IAcquisitionJob : IJob
    {
        Guid TileLayerGuid { get; }

        /// <summary>
        /// True when the job acquires the layer.
        /// </summary>
        bool Contains(Guid layerGuid);
    }

    /// <summary>
    /// A background task that belongs to a layer.
    /// </summary>
    public interface IJobTask
    {
        Guid Guid { get; }

        string DisplayName { get; }

        double Progress { get; }
    }
}

namespace Maps.Common.PerseusBase
{
    /// <summary>
    /// Runs the jobs it can serve, one at a time.
    /// </summary>
    public interface IJobEngine
    {
        bool UsesMicroscope { get; }

        IJob CurrentJob { get; }

        bool CanStart { get; }

        bool SupportsStop { get; }

        JobState State { get; }

        double Progress { get; }

        string CurrentActivityDescription { get; }

        event EventHandler CanStartChanged;
        event EventHandler StateChanged;
        event EventHandler ProgressChanged;
        event EventHandler Stopped;
        event EventHandler Completed;
        event EventHandler CurrentActivityDescriptionChanged;
        event EventHandler<WarningEventArgs> Warning;
        event EventHandler<JobErrorEventArgs> Error;

        bool CanServeJob(IJob job);

        /// <summary>
        /// False when the job cannot start now; the tuple then holds the message and a check that
        /// tells whether the user may go on anyway.
        /// </summary>
        bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> tupleCallback);

        void Start(IJob job);

        void Stop();
    }

    /// <summary>
    /// The host's queue of jobs and the engines that run them.
    /// </summary>
    public interface IJobDirector
    {
        JobState State { get; }

        IJob CurrentJob { get; }

        event EventHandler StateChanged;
        event EventHandler<CurrentJobChangedEventArgs> CurrentJobChanged;
        event EventHandler<JobEventArgs> JobStarted;
        event EventHandler<JobEventArgs> JobStopped;
        event EventHandler<JobEventArgs> JobCompleted;

        bool CanQueueJob(IJob job);

        void QueueJob(IJob job);

        void DequeueJob(IJob job);

        /// <summary>
        /// Runs the job before all queued ones, interrupting the current job.
        /// </summary>
        void PreemptJob(IJob job);

        void BringJobToFront(IJob job);

        T FindJob<T>(Func<T, bool> predicate) where T : class, IJob;

        bool IsLayerInRunningJob<T>(Guid layerGuid) where T : class, IJob;
    }

    /// <summary>
    /// Lets plug-ins give the host's job directors their own job engines.
    /// </summary>
    public interface IAddJobEngineService
    {
        void AddJobEngine(IJobEngine jobEngine);
    }

    public interface IAcquisitionJobDirector : IJobDirector
    {
        bool IsAcquisitionRunning { get; }

        /// <summary>
        /// Raised when the acquisition queue has run all its jobs.
        /// </summary>
        event EventHandler AcquisitionCompleted;

        /// <summary>
        /// Raised when the acquisition queue stopped after a job failed.
        /// </summary>
        event EventHandler AcqusitionIdleAfterError;

        /// <summary>
        /// Stops the acquisition queue: the current job is stopped and no queued job starts.
        /// </summary>
        void Stop();
    }

    public interface IProcessingJobDirector : IJobDirector
    {
    }

    public class JobEventArgs : EventArgs
    {
        public JobEventArgs(IJob job)
        {
            Job = job;
        }

        public IJob Job { get; }
    }

    public class CurrentJobChangedEventArgs : JobEventArgs
    {
        public CurrentJobChangedEventArgs(IJob job) : base(job)
        {
        }
    }

    public class JobErrorEventArgs : EventArgs
    {
        public JobErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        /// <summary>
        /// The job is skipped and the next one started, rather than the queue stopped.
        /// </summary>
        public bool SkipJob { get; set; }
    }

    public class WarningEventArgs : EventArgs
    {
        public WarningEventArgs(string warning, bool askToContinue)
        {
            Warning = warning;
            AskToContinue = askToContinue;
        }

        public string Warning { get; }

        public bool AskToContinue { get; }
    }
}

namespace Maps.Common.EventAggregatorTypes
{
    /// <summary>
    /// Which importer reads a file that several could read.
    /// </summary>
    public enum ImporterType
    {
        Unknown,
        BackscatteredElectron
    }
}

namespace Maps.Common.Types
{
    /// <summary>
    /// Font of a text layer.
    /// </summary>
    public class FontFormat
    {
        public string FontFamily { get; set; }

        public double FontSize { get; set; }

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }
    }
}

namespace Maps.Common.Services
{
    /// <summary>
    /// The host's registry of services, for code that has no service locator at hand. The host
    /// adds its services at start; plug-ins may add their own.
    /// </summary>
    public class MapsServices
    {
        private readonly List<object> services = new List<object>();

        public static MapsServices Current { get; } = new MapsServices();

        public void AddService(object service)
        {
            lock (services)
            {
                services.Add(service);
            }
        }

        /// <summary>
        /// The service added last that is a T, or null.
        /// </summary>
        public static T GetService<T>() where T : class
        {
            lock (Current.services)
            {
                return Current.services.OfType<T>().LastOrDefault();
            }
        }

        public static IEnumerable<T> GetServices<T>() where T : class
        {
            lock (Current.services)
            {
                return Current.services.OfType<T>().ToList();
            }
        }
    }
}
