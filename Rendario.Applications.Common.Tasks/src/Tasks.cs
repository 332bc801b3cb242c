using System;

namespace Rendario.Applications.Common.Tasks
{
    /// <summary>
    /// Execution status of a controllable task.
    /// </summary>
    public enum TaskExecutionStatus
    {
        Idle,
        Running,
        Stopping,
        Finished,
    }

    /// <summary>
    /// How accurate (and so how slow) an alignment task is.
    /// </summary>
    public enum AccuracyLevel
    {
        Fast,
        Tracking,
        Accurate,
    }

    /// <summary>
    /// A task that is executed synchronously and can be asked to stop from another thread.
    /// </summary>
    public interface IControllableTask
    {
        TaskExecutionStatus ExecutionStatus { get; }
        void Execute();
        void Stop();
    }

    /// <summary>
    /// A task that reports messages, notifications, errors and progress (in %) while it runs.
    /// </summary>
    public interface IFeedbackSource
    {
        event EventHandler<EventArgs<string>> MessagePosted;
        event EventHandler<FeedbackSourceEventArgs> NotificationPosted;
        event EventHandler<FeedbackSourceEventArgs> ErrorPosted;
        event EventHandler<EventArgs<double>> ProgressChanged;
    }

    public class FeedbackSourceEventArgs : EventArgs
    {
        public FeedbackSourceEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// Thrown by a task that could not reach its goal.
    /// </summary>
    public class TaskFailedException : Exception
    {
        public TaskFailedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown by a task that ends because it was asked to stop.
    /// </summary>
    public class TaskStoppedException : Exception
    {
        public TaskStoppedException() : base("The task was stopped.")
        {
        }
    }

    /// <summary>
    /// Keeps the execution status and the stop request of a task and raises its feedback events.
    /// </summary>
    public abstract class ControllableTask : IControllableTask, IFeedbackSource
    {
        private volatile bool stopRequested;

        public event EventHandler<EventArgs<string>> MessagePosted;
        public event EventHandler<FeedbackSourceEventArgs> NotificationPosted;
        public event EventHandler<FeedbackSourceEventArgs> ErrorPosted;
        public event EventHandler<EventArgs<double>> ProgressChanged;
        public event EventHandler<EventArgs<TaskExecutionStatus>> ExecutionStatusChange;

        public TaskExecutionStatus ExecutionStatus { get; private set; }

        public void Execute()
        {
            stopRequested = false;
            SetStatus(TaskExecutionStatus.Running);
            try
            {
                Run();
            }
            finally
            {
                SetStatus(TaskExecutionStatus.Finished);
            }
        }

        public void Stop()
        {
            if (ExecutionStatus != TaskExecutionStatus.Running) return;
            stopRequested = true;
            SetStatus(TaskExecutionStatus.Stopping);
        }

        protected abstract void Run();

        /// <summary>Ends the task with a TaskStoppedException once a stop was requested.</summary>
        protected void ThrowIfStopRequested()
        {
            if (stopRequested) throw new TaskStoppedException();
        }

        protected void PostMessage(string message) => MessagePosted?.Invoke(this, new EventArgs<string>(message));
        protected void PostNotification(string message) => NotificationPosted?.Invoke(this, new FeedbackSourceEventArgs(message));
        protected void PostError(string message) => ErrorPosted?.Invoke(this, new FeedbackSourceEventArgs(message));
        protected void ReportProgress(double progress) => ProgressChanged?.Invoke(this, new EventArgs<double>(progress));

        private void SetStatus(TaskExecutionStatus status)
        {
            ExecutionStatus = status;
            ExecutionStatusChange?.Invoke(this, new EventArgs<TaskExecutionStatus>(status));
        }
    }
}
