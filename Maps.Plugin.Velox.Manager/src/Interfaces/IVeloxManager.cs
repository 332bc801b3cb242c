using Maps.Plugin.Velox.Manager.External;
using System;
using System.Collections.Generic;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Entry point for the plugin; Dispose and Disconnect release the connection to the
    /// application.
    /// </summary>
    public interface IVeloxManager : IDisposable
    {
        IHealthCheck HealthCheck { get; }

        bool IsQueuingSupported { get; }

        bool HasDatasetParameters { get; }

        bool IsDatasetCloningSupported { get; }

        IVeloxDataset CreateDataset();

        IVeloxDataset GetDataset(Guid datasetId);

        /// <summary>
        /// Returns the ids produced for the acquired dataset.
        /// </summary>
        List<Guid> AcquireDataset(IVeloxDataset dataset, IVeloxAcquisitionParameters veloxAcquisitionParameters);

        /// <summary>
        /// Launches velox method setup using the <paramref name="dataset"/> Id and returns the EDS time estimation.
        /// </summary>
        /// <param name="dataset"></param>
        IVeloxSetupResult SetupDataset(IVeloxDataset dataset);

        /// <summary>
        /// Stop acquisition.
        /// </summary>
        void StopDatasetAcquisition(IVeloxDataset dataset);

        /// <summary>
        /// Reset and prepare data structures for new datasets.
        /// </summary>
        void Reset();

        /// <summary>
        /// Disconnects the manager.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Connect to veloxmanager. 
        /// </summary>
        void Connect();

        /// <summary>
        /// Raised so the host can tell the user that an acquisition ended, with the error text and
        /// dataset.
        /// </summary>
        event EventHandler<TerminatedEventArgs> TerminationNotificationRequested;
    }
}
