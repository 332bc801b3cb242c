/*
 * Drives the context menu of a layer group that carries batch-position root parameters, letting
 * the user refresh those positions either from the group's file or through the gRPC data exchange
 * service. Every change of the current layer runs RefreshCurrentLayer, which asks the tomography
 * data service for root parameters, caches them and derives the sync state. The CanSync properties
 * read that cached state, and the two update methods read the cached parameters. After a
 * successful update the same refresh runs again, so the menu state follows the new data.
 */
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using System;
using System.Linq;
using System.Windows.Input;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class BatchPositionRootLayerGroupContextMenuViewModel : DataExchangeViewModelBase
    {
        private readonly ITomographyDataService tomographyDataService;
        private readonly ITomographyImportService tomographyImportService;
        private readonly ISelectionService layerSelectionService;
        private readonly IDialogService dialogService;
        /// <summary>
        /// Holds the parameters last found by RefreshCurrentLayer. It stays null until a
        /// batch-position root group has been current, and it keeps its old value when a non-root
        /// layer becomes current.
        /// </summary>
        private BatchPositionRootParameters batchPositionParameters;
        private bool isBatchPositionRootGroup;
        private SessionSyncState sessionSyncState;

        public ICommand UpdateBatchPositionsFromFileCommand { get; private set; }

        public ICommand UpdateBatchPositionsFromServiceCommand { get; private set; }

        public BatchPositionRootLayerGroupContextMenuViewModel(
            ITomographyImportService tomographyImportService,
            ITomographyDataService tomographyDataService,
            ISelectionService layerSelectionService,
            IDialogService dialogService,
            IGrpcServiceManager grpcServiceManager) : base(dialogService, grpcServiceManager)
        {
            this.tomographyImportService = tomographyImportService;
            this.layerSelectionService = layerSelectionService;
            this.dialogService = dialogService;
            this.tomographyDataService = tomographyDataService;

            // No refresh runs in the constructor, so IsBatchPositionRootGroup and SessionSyncState
            // keep their defaults until the first CurrentLayerChanged event.
            this.layerSelectionService.CurrentLayerChanged += LayerSelectionService_CurrentLayerChanged;

            // Both commands can always execute; CanSyncFromFile and CanSyncFromService are the
            // only gates shown here.
            UpdateBatchPositionsFromFileCommand = new MapsCommand(_ =>
            {
                UpdateBatchPositionsFromFile();
            }, () => true);

            UpdateBatchPositionsFromServiceCommand = new MapsCommand(_ =>
            {
                UpdateBatchPositionsFromService();
            }, () => true);
        }

        public bool IsBatchPositionRootGroup
        {
            get => isBatchPositionRootGroup;
            set
            {
                isBatchPositionRootGroup = value;
                OnPropertyChanged(nameof(IsBatchPositionRootGroup));
            }
        }

        public SessionSyncState SessionSyncState
        {
            get => sessionSyncState;
            set
            {
                sessionSyncState = value;
                OnPropertyChanged(nameof(SessionSyncState));
            }
        }

        /// <summary>
        /// This is computed and has no setter, so RefreshCurrentLayer raises its change
        /// notification by hand. It is true only when the current layer is a root group whose
        /// cached parameters have a non-empty FilePath.
        /// </summary>
        public bool CanSyncFromFile => IsBatchPositionRootGroup && sessionSyncState == SessionSyncState.SyncedViaFile;

        public bool CanSyncFromService => IsBatchPositionRootGroup && sessionSyncState == SessionSyncState.SyncedViaGrpcAndActive;

        private void UpdateBatchPositionsFromFile()
        {
            try
            {
                // Uses the FilePath cached at the last refresh, not a newly read one. Any
                // exception thrown in this block, including one from the refresh, is logged and
                // reported in the same error dialog.
                tomographyImportService.UpdateBatchPositions(layerSelectionService.CurrentLayer as ILayerGroup, batchPositionParameters.FilePath);
                RefreshCurrentLayer();
            }
            catch (Exception e)
            {
                Log.Error(this, "Error updating batch positions", e);
                dialogService.ShowMessage(
                    Resources.BatchPositionRootLayerGroupContextMenuViewModel_UpdateBatchPositions_CannotUpdateTitle,
                    Resources.BatchPositionRootLayerGroupContextMenuViewModel_UpdateBatchPositions_CannotUpdateMessage,
                    MessageDialog.ButtonPreset.OK,
                    MessageDialog.DialogIcon.Error);
            }
        }

        private void UpdateBatchPositionsFromService()
        {
            // Stops here once ShowErrorIfServiceNotRunning has already shown its dialog. The
            // server update is then never attempted.
            if (ShowErrorIfServiceNotRunning())
            {
                return;
            }

            try
            {
                tomographyImportService.UpdateBatchPositionsViaGrpcServer();
                RefreshCurrentLayer();
            }
            catch (Exception e)
            {
                Log.Error(this, "Error updating batch positions", e);
                dialogService.ShowMessage(
                    Resources.BatchPositionRootLayerGroupContextMenuViewModel_UpdateBatchPositions_CannotUpdateTitle,
                    Resources.BatchPositionRootLayerGroupContextMenuViewModel_UpdateBatchPositions_CannotUpdateMessage,
                    MessageDialog.ButtonPreset.OK,
                    MessageDialog.DialogIcon.Error);
            }
        }

        private void LayerSelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            RefreshCurrentLayer();
        }

        /// <summary>
        /// A non-empty FilePath means file sync. An empty or null path means a gRPC session, and
        /// IsActiveGrpcSession picks the variant. For example, a path of "" with
        /// IsActiveGrpcSession true gives SyncedViaGrpcAndActive.
        /// </summary>
        private SessionSyncState GetSessionSyncState()
        {
            // Get the sync state from the batch position.
            if (!string.IsNullOrEmpty(batchPositionParameters.FilePath))
            {
                return SessionSyncState.SyncedViaFile;
            }

            // Get the sync state from the batch position if it is a gRPC session.
            if (string.IsNullOrEmpty(batchPositionParameters.FilePath))
            {
                if (batchPositionParameters.IsActiveGrpcSession)
                {
                    return SessionSyncState.SyncedViaGrpcAndActive;
                }

                return SessionSyncState.SyncedViaGrpcAndInactive;
            }

            return SessionSyncState.Unknown;
        }

        private void RefreshCurrentLayer()
        {
            // Check if the current layer is a batch position root layer group.
            var parameters = tomographyDataService.GetRootParameters(layerSelectionService.CurrentLayer as ILayerGroup);
            // A null result means the current layer is not a batch-position root group, or is not
            // a layer group at all, since the as-cast yields null.
            if (parameters is not null)
            {
                IsBatchPositionRootGroup = true;
                batchPositionParameters = parameters;
                SessionSyncState = GetSessionSyncState();
                // The CanSync properties are derived values, so they must be raised after
                // IsBatchPositionRootGroup and SessionSyncState are set, or bindings would keep
                // stale values.
                OnPropertyChanged(nameof(CanSyncFromFile));
                OnPropertyChanged(nameof(CanSyncFromService));
                return;
            }

            // The cached parameters and SessionSyncState are left as they were. Both CanSync
            // properties still become false because IsBatchPositionRootGroup is false.
            IsBatchPositionRootGroup = false;
            OnPropertyChanged(nameof(CanSyncFromFile));
            OnPropertyChanged(nameof(CanSyncFromService));
        }
    }
}
