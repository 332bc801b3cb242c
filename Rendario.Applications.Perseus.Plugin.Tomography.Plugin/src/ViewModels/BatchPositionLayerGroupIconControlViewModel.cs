/*
 * Keeps a sync-state value for a batch-position root up to date. It computes the state from the
 * root parameters at construction and again on every PropertyChanged those parameters raise,
 * whichever property changed. Each assignment notifies bindings.
 */
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Plugins.ViewModels;
using System.ComponentModel;
using BaseTypesConversions = Maps.Common.Extensions.BaseTypesConversions;
// ReSharper disable ExplicitCallerInfoArgument

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class BatchPositionLayerGroupIconControlViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Kept for the life of this view model; the constructor subscribes to its PropertyChanged.
        /// </summary>
        private readonly BatchPositionRootParameters batchPositionRootParameters;
        private SessionSyncState currentSessionSyncState;

        #endregion

        #region Constructors

        public BatchPositionLayerGroupIconControlViewModel(BatchPositionRootParameters batchPositionRootParameters)
        {
            this.batchPositionRootParameters = batchPositionRootParameters;
            batchPositionRootParameters.PropertyChanged += OnBatchPositionRootParametersPropertyChanged;
            this.CurrentSessionSyncState = GetSessionSyncState();
        }

        #endregion

        #region Public properties

        public SessionSyncState CurrentSessionSyncState
        {
            get => this.currentSessionSyncState;
            set
            {
                // Notifies on every assignment, even when the state has not changed.
                this.currentSessionSyncState = value;
                OnPropertyChanged(nameof(this.CurrentSessionSyncState));
            }
        }

        /// <summary>
        /// A non-empty FilePath means the session is synced via file, whatever the gRPC flag says.
        /// With no path, IsActiveGrpcSession chooses between active and inactive; for example, a
        /// null path with the flag true gives SyncedViaGrpcAndActive.
        /// </summary>
        private SessionSyncState GetSessionSyncState()
        {
            if (!string.IsNullOrEmpty(this.batchPositionRootParameters.FilePath))
                return SessionSyncState.SyncedViaFile;
            if (string.IsNullOrEmpty(this.batchPositionRootParameters.FilePath) && !this.batchPositionRootParameters.IsActiveGrpcSession)
                return SessionSyncState.SyncedViaGrpcAndInactive;
            if (string.IsNullOrEmpty(this.batchPositionRootParameters.FilePath) && this.batchPositionRootParameters.IsActiveGrpcSession)
                return SessionSyncState.SyncedViaGrpcAndActive;
            return SessionSyncState.Unknown;
        }

        private void OnBatchPositionRootParametersPropertyChanged(object s, PropertyChangedEventArgs e)
        {
            this.CurrentSessionSyncState = GetSessionSyncState();
        }

        #endregion
    }
}
