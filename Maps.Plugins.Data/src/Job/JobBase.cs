/*
 * Keeps a plug-in job's identity, state and progress as data-contract members, so they persist
 * with the project and are read back with it. Each property setter stores its value and then
 * raises PropertyChanged for that property. CanBeStarted and ErrorMessage carry no DataMember, so
 * they are not saved. The estimation methods do no work by default, and subclasses override them.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Data.Job
{
    /// <summary>
    /// A plug-in's job in the host's job queue: its identity, state and progress, kept with the project.
    /// </summary>
    [DataContract(IsReference = true)]
    public class JobBase : IJob, INotifyPropertyChanged
    {
        private string displayName;
        private JobState jobState;
        private double progress;
        private bool isScheduled;
        private bool canBeStarted;
        private string errorMessage;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the disk space the job needs may have changed.
        /// </summary>
        public event EventHandler DataSpaceNeededChanged;

        /// <summary>
        /// A new job gets a fresh Guid from the initializer, while a loaded job keeps its stored
        /// one, because the data contract serializer does not run initializers.
        /// </summary>
        [DataMember]
        public Guid Guid { get; protected set; } = Guid.NewGuid();

        [DataMember]
        public Guid PluginGuid { get; protected set; }

        [DataMember]
        public bool UsesMicroscope { get; protected set; } = true;

        [DataMember]
        public virtual string DisplayName
        {
            get => displayName;
            // Notifies on every assignment, equal values included, so bound views refresh each
            // time.
            set { displayName = value; OnPropertyChanged(nameof(DisplayName)); }
        }

        [DataMember]
        public JobState JobState
        {
            get => jobState;
            set { jobState = value; OnPropertyChanged(nameof(JobState)); }
        }

        [DataMember]
        public double Progress
        {
            get => progress;
            set { progress = value; OnPropertyChanged(nameof(Progress)); }
        }

        [DataMember]
        public virtual bool IsScheduled
        {
            get => isScheduled;
            set { isScheduled = value; OnPropertyChanged(nameof(IsScheduled)); }
        }

        /// <summary>
        /// Not saved with the project: after loading, it is false until something sets it.
        /// </summary>
        public bool CanBeStarted
        {
            get => canBeStarted;
            set { canBeStarted = value; OnPropertyChanged(nameof(CanBeStarted)); }
        }

        public virtual string ErrorMessage
        {
            get => errorMessage;
            set { errorMessage = value; OnPropertyChanged(nameof(ErrorMessage)); }
        }

        public virtual Task EstimateTimeNeededAsync() => Task.CompletedTask;

        /// <summary>
        /// Unless overridden, returns the default DataSize without looking at the cancellation
        /// token.
        /// </summary>
        public virtual Task<DataSize> EstimateDataSpaceNeededAsync(CancellationToken cancellationToken) => Task.FromResult(default(DataSize));

        /// <summary>
        /// The event carries no size, so listeners that need the new value must call
        /// EstimateDataSpaceNeededAsync again.
        /// </summary>
        protected void OnDataSpaceNeededChanged()
        {
            DataSpaceNeededChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
