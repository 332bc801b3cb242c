/*
 * Backs the tool bar's auto-sync toggle and the service-installed indicator. Events from the
 * auto-sync service and the gRPC service manager are turned into property change notifications,
 * and an aborted auto-sync is reported in an error dialog carrying the abort message.
 */
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using System;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class ToolbarViewModel : DataExchangeViewModelBase
    {
        private readonly IAutoSyncService autoSyncService;
        private readonly IDialogService dialogService;
        private readonly IGrpcServiceManager grpcServiceManager;

        public ToolbarViewModel(
            IAutoSyncService autoSyncService,
            IDialogService dialogService,
            IGrpcServiceManager grpcServiceManager) : base(dialogService, grpcServiceManager)
        {
            this.autoSyncService = autoSyncService;
            this.dialogService = dialogService;
            this.grpcServiceManager = grpcServiceManager;
            // These three handlers keep the bound properties current, since both properties read
            // the services directly and store nothing here.
            autoSyncService.AutoSyncEnabledChanged += OnAutoSyncEnabledChanged;
            autoSyncService.AutoSyncAborted += OnAutoSyncAborted;
            grpcServiceManager.CurrentServiceStateChanged += OnGrpcServiceStateChanged;
        }

        public bool IsGrpcServiceInstalled => grpcServiceManager.IsServiceInstalled;

        public bool IsAutoSyncEnabled
        {
            get => autoSyncService.AutoSyncEnabled;
            set => autoSyncService.AutoSyncEnabled = value;
        }

        private void OnAutoSyncEnabledChanged(object s, EventArgs e)
        {
            OnPropertyChanged(nameof(IsAutoSyncEnabled));
        }

        /// <summary>
        /// Raises only IsGrpcServiceInstalled, the one property here that depends on service state.
        /// </summary>
        private void OnGrpcServiceStateChanged(object o, EventArgs e)
        {
            OnPropertyChanged(nameof(IsGrpcServiceInstalled));
        }

        private void OnAutoSyncAborted(object o, AutoSyncAbortedEventArgs e)
        {
            // The text is built from the event's Message, so an empty message still shows the
            // fixed prefix.
            dialogService.ShowMessage("Error", $"Auto sync aborted - {e.Message}", MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
        }
    }
}
