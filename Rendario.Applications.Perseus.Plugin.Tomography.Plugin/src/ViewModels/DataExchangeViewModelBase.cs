/*
 * Provides the shared check that the view models run before any gRPC call: it reloads the service
 * state, then shows an error dialog and reports failure if the service is not installed or not
 * running.
 */
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public abstract class DataExchangeViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Used as the title of both error dialogs.
        /// </summary>
        private const string DataExchangeServiceName = "Northwind Maps Data Exchange Service";
        private readonly IDialogService dialogService;
        private readonly IGrpcServiceManager grpcServiceManager;

        public DataExchangeViewModelBase(
            IDialogService dialogService,
            IGrpcServiceManager grpcServiceManager)
        {
            this.dialogService = dialogService;
            this.grpcServiceManager = grpcServiceManager;
        }

        /// <summary>
        /// The state is reloaded first so the checks read current flags. Installation is checked
        /// before running state, so at most one dialog appears. A true result means a dialog was
        /// shown and the caller should stop.
        /// </summary>
        public bool ShowErrorIfServiceNotRunning()
        {
            grpcServiceManager.ReloadServiceState();
            if (!grpcServiceManager.IsServiceInstalled)
            {
                dialogService.ShowMessage(DataExchangeServiceName, Resources.MapsDataExchangeServiceNotInstalled, MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
                return true;
            }

            if (!grpcServiceManager.IsServiceRunning)
            {
                dialogService.ShowMessage(DataExchangeServiceName, Resources.MapsDataExchangeServiceNotRunning, MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
                return true;
            }

            return false;
        }

    }
}
