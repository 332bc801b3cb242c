/*
 * Coordinates dataset creation and acquisition for Velox, keeping datasets in an observable
 * collection and forwarding acquisition work and external-control events to a
 * VeloxDatasetAcquisition. Connect loads the saved history, installs a new health check and
 * subscribes to the external control's Terminated, Finished and Update events. Disconnect saves
 * the history and undoes those subscriptions, while Dispose only saves. Each external event
 * carries user data whose dataset id is resolved through GetDataset before being passed on. When
 * the health check reports that the application is no longer running, any running acquisition and
 * acquisition job are stopped and termination is reported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.External;
using Maps.Plugin.Velox.Manager.Interfaces;
using Maps.Plugin.Velox.Manager.Models;

namespace Maps.Plugin.Velox.Manager
{
    /// <summary>
    /// Main class, responsible for Velox TEM control and data acquisition.
    /// </summary>
    public class VeloxManager : IVeloxManager, IDisposable
    {
        /// <summary>
        /// Created once in the constructor and used for every setup, acquisition, stop and
        /// forwarded event.
        /// </summary>
        private readonly VeloxDatasetAcquisition veloxDatasetAcquisition;

        private IHealthCheck healthCheck;

        /// <summary>
        /// Non-null only while AcquireDataset is running; StopVeloxProcessing uses it to tell
        /// whether a dataset acquisition was cut off.
        /// </summary>
        private IVeloxDataset acquiringDataset;

        private IAcquisitionJobDirector acquisitionJobDirector;

        #region IVeloxManager Implementation

        /// <inheritdoc />
        public ObservableCollection<IVeloxDataset> Datasets { get; private set; } = new ObservableCollection<IVeloxDataset>();

        /// <inheritdoc />
        public event EventHandler<TerminatedEventArgs> TerminationNotificationRequested;

        /// <inheritdoc />
        public bool IsQueuingSupported { get { return false; } }

        /// <inheritdoc />
        public bool HasDatasetParameters { get { return false; } }

        /// <inheritdoc />
        public bool IsDatasetCloningSupported { get { return false; } }

        /// <inheritdoc />
        public IHealthCheck HealthCheck
        {
            get { return this.healthCheck; }
            set
            {
                // The previous health check is disposed on replacement, also when Disconnect
                // clears it.
                this.healthCheck?.Dispose();
                this.healthCheck = value;
            }
        }

        #endregion

        /// <summary>
        /// Velox manager constructor.
        /// </summary>
        public VeloxManager(IAcquisitionJobDirector acquisitionJobDirector)
        {
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.veloxDatasetAcquisition = new VeloxDatasetAcquisition();
        }

        #region IVeloxManager Implementation

        /// <inheritdoc />
        public IVeloxDataset CreateDataset()
        {
            // A fresh Guid gives each dataset a unique id, which GetDataset and the event handlers
            // rely on to find it.
            var dataset = new VeloxDataset(Guid.NewGuid());
            Log.Info(this, $"Creating new dataset with id={dataset.Id}");
            this.Datasets.Add(dataset);
            
            return dataset;
        }

        /// <inheritdoc />
        public IVeloxDataset GetDataset(Guid datasetId)
        {
            var dataset = this.Datasets.FirstOrDefault(ds => ds.Id == datasetId);
            if (null == dataset)
            {
                Log.Warning(this, $"Dataset with id={datasetId} does not exist");
            }

            return dataset;
        }

        /// <inheritdoc />
        public List<Guid> AcquireDataset(IVeloxDataset dataset, IVeloxAcquisitionParameters veloxAcquisitionParameters)
        {
            // Set before acquiring and cleared in finally, so it is null again after both a normal
            // return and an exception.
            this.acquiringDataset = dataset;

            try
            {
                return this.veloxDatasetAcquisition.Acquire(dataset, veloxAcquisitionParameters);
            }
            finally
            {
                this.acquiringDataset = null;
            }
        }

        /// <inheritdoc />
        public IVeloxSetupResult SetupDataset(IVeloxDataset dataset)
        {
            return veloxDatasetAcquisition.Setup(dataset);
        }

        /// <inheritdoc />
        public void StopDatasetAcquisition(IVeloxDataset dataset)
        {
            this.veloxDatasetAcquisition.Stop(dataset);
        }

        private void HealthCheck_StatusChanged(object sender, (HealthStatus oldHealthStatus, HealthStatus newHealthStatus) e)
        {
            // Checks the health check's current status rather than the event's new status; on
            // Connected the external control events are subscribed again, which the subscribe
            // method allows to repeat without duplicate handlers.
            if (this.healthCheck?.Status == HealthStatus.Connected)
            {
                this.SubscribeToExternalControlEvents();
                return;
            }
            // Only ApplicationNotRunning triggers a stop; other statuses are ignored.
            if (e.newHealthStatus == HealthStatus.ApplicationNotRunning)
                this.StopVeloxProcessing();
        }

        private void StopVeloxProcessing()
        {
            // Whether an acquisition was in progress decides below which path reports the lost
            // connection.
            bool wasAcquiring = this.acquiringDataset != null;
            if (wasAcquiring)
                this.veloxDatasetAcquisition.AcquisitionTerminated("Connection to Velox has been lost.", this.acquiringDataset);
            // The job director is stopped only while running or waiting;
            // TerminationNotificationRequested is raised only when no dataset acquisition was
            // active, since otherwise AcquisitionTerminated has already received the reason.
            if (this.acquisitionJobDirector.State == JobState.Running || this.acquisitionJobDirector.State == JobState.waiting)
            {
                this.acquisitionJobDirector.Stop();
                if (!wasAcquiring)
                {
                    var eventArgs = new TerminatedEventArgs() { Reason = "Connection to Velox has been lost." };
                    this.TerminationNotificationRequested?.Invoke(this, eventArgs);
                }

            }
            // Cleared so that a later status change does not terminate the same dataset again.
            this.acquiringDataset = null;
        }

        #endregion

        /// <summary>
        /// Save current state to file.
        /// </summary>
        private void SaveState()
        {
            // Copied into a List because HistoryManager.SaveState takes a List rather than the
            // observable collection.
            var datasetsList = new List<IVeloxDataset>(this.Datasets);
            HistoryManager.SaveState(datasetsList);
        }

        /// <summary>
        /// Load previous data from the history.
        /// </summary>
        private void LoadPreviousData()
        {
            var previousDatasetsHistory = HistoryManager.LoadState();
            // An empty or failed load keeps the current collection; otherwise the collection
            // object is replaced, so anything holding a reference to the old one does not see the
            // loaded datasets.
            if (previousDatasetsHistory.Any())
            {
                this.Datasets = new ObservableCollection<IVeloxDataset>(previousDatasetsHistory);
            }
        }

        #region Event handlers

        private void ExternalControlOnTerminated(object sender, TerminatedEventArgs args)
        {
            // Userdata must be a UserData or the cast throws; an unknown dataset id gives a null
            // dataset, which is passed on as is.
            var userdata = (UserData)args.Userdata;
            var dataset = (VeloxDataset)this.GetDataset(userdata.datasetId);

            this.veloxDatasetAcquisition.AcquisitionTerminated(args.Reason, dataset);
        }

        private void ExternalControlOnFinished(object sender, FinishedEventArgs args)
        {
            var userdata = (UserData)args.Userdata;
            var dataset = (VeloxDataset)this.GetDataset(userdata.datasetId);

            this.veloxDatasetAcquisition.AcquisitionFinished(dataset);
        }

        private void ExternalControlOnUpdate(object sender, UpdateEventArgs args)
        {
            var userdata = (UserData)args.Userdata;
            // Same lookup as the terminated handler; the progress fraction is forwarded unchanged.
            var dataset = (VeloxDataset)this.GetDataset(userdata.datasetId);

            this.veloxDatasetAcquisition.AcquisitionUpdate(args.ProgressFraction, dataset);

        }
        #endregion

        /// <inheritdoc />
        public void Reset()
        {
            // Clears only the in-memory collection; the history file keeps the old datasets until
            // the next save, which Disconnect or Dispose writes.
            this.Datasets.Clear();
            Log.Info(this, "All datasets have been cleared.");
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            this.SaveState();

            ExternalControlHolder.Current.Terminated -= this.ExternalControlOnTerminated;
            ExternalControlHolder.Current.Finished -= this.ExternalControlOnFinished;
            ExternalControlHolder.Current.Update -= this.ExternalControlOnUpdate;

            if (this.healthCheck != null)
            {
                // The status handler is detached before the health check is cleared, because the
                // HealthCheck setter disposes the old instance.
                this.healthCheck.StatusChanged -= this.HealthCheck_StatusChanged;
            }
            this.HealthCheck = null;
        }

        /// <inheritdoc />
        public void Connect()
        {
            // Load previous data (previous datasets)
            this.LoadPreviousData();
            // Detaching from the old health check before replacing it keeps the old instance from
            // calling this manager after the setter disposes it.
            if (this.healthCheck != null)
            {
                this.healthCheck.StatusChanged -= this.HealthCheck_StatusChanged;
            }
            this.HealthCheck = new VeloxHealthCheck();
            this.healthCheck.StatusChanged += this.HealthCheck_StatusChanged;

            this.SubscribeToExternalControlEvents();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only saves the history; subscriptions and the health check stay in place unless
            // Disconnect is called.
            if (disposing)
            {
                // Save current state.
                this.SaveState();
            }
        }

        /// <summary>
        /// make sure that handlers are attached only once
        /// </summary>
        private void SubscribeToExternalControlEvents()
        {
            // Removing a handler that is absent does nothing, and otherwise removing it first
            // prevents a second subscription, so repeated calls leave exactly one of each.
            ExternalControlHolder.Current.Terminated -= this.ExternalControlOnTerminated;
            ExternalControlHolder.Current.Finished -= this.ExternalControlOnFinished;
            ExternalControlHolder.Current.Update -= this.ExternalControlOnUpdate;

            ExternalControlHolder.Current.Terminated += this.ExternalControlOnTerminated;
            ExternalControlHolder.Current.Finished += this.ExternalControlOnFinished;
            ExternalControlHolder.Current.Update += this.ExternalControlOnUpdate;
        }
    }
}
