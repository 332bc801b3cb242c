/*
 * Backs the plugin's main menu with commands that import presets or batch positions and send
 * lamella sites, areas of interest or sites of interest to the gRPC server. Every send command
 * first runs ShowErrorIfServiceNotRunning and skips the export when it reports a problem; the
 * imports skip that check. Auto-sync is passed straight through to the auto-sync service. That
 * service's change event re-raises the property, so changes made elsewhere reach this menu too.
 */
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using System;
using System.Windows.Input;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Maps.LoggingService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class PluginMainMenuViewModel : DataExchangeViewModelBase
    {
        /// <summary>
        /// The base class keeps its own copies of these services privately, so this class stores
        /// them again for its own use.
        /// </summary>
        private readonly IDialogService dialogService;
        private readonly ITomographyImportService tomographyImportService;
        private readonly ITomographyExportService tomographyExportService;
        private readonly IGrpcServiceManager grpcServiceManager;
        private readonly IAutoSyncService autoSyncService;

        public ICommand ImportTomographyPresetsCommand { get; }
        public ICommand ImportTomographyBatchPositionsCommand { get; }
        public ICommand SendLamellaeCommand { get; }
        public ICommand SendAresOfInterestCommand { get; }
        public ICommand SendSitesOfInterestCommand { get; }
        public ICommand EnableAutoSyncCommand { get; }

        /// <summary>
        /// Reads the manager's flag on every get without reloading the service state.
        /// </summary>
        public bool IsGrpcServiceInstalled => grpcServiceManager.IsServiceInstalled;

        public bool IsAutoSyncEnabled
        {
            get => autoSyncService.AutoSyncEnabled;
            set => autoSyncService.AutoSyncEnabled = value;
        }

        public PluginMainMenuViewModel(
            IDialogService dialogService,
            ITomographyImportService tomographyImportService,
            ITomographyExportService tomographyExportService,
            ITomographyConfiguration tomographyConfiguration,
            IGrpcServiceManager grpcServiceManager,
            IAutoSyncService autoSyncService) : base(dialogService, grpcServiceManager)
        {
            this.dialogService = dialogService;
            this.tomographyImportService = tomographyImportService;
            this.tomographyExportService = tomographyExportService;
            this.grpcServiceManager = grpcServiceManager;
            this.autoSyncService = autoSyncService;

            // Presets use a dedicated AsyncCommand, which blocks re-entry while a task runs. The
            // other commands are plain MapsCommands that can always execute.
            ImportTomographyPresetsCommand = new ImportPresetsCommand(tomographyImportService);

            ImportTomographyBatchPositionsCommand = new MapsCommand(_ =>
            {
                ImportTomographyBatchPositions();
            }, () => true);

            SendLamellaeCommand = new MapsCommand(_ =>
            {
                SendLamellae();
            }, () => true);

            SendAresOfInterestCommand = new MapsCommand(_ =>
            {
                SendAreasOfInterest();
            }, () => true);

            SendSitesOfInterestCommand = new MapsCommand(_ =>
            {
                SendSitesOfInterest();
            }, () => true);
            this.autoSyncService.AutoSyncEnabledChanged += OnAutoSyncEnabledChanged;
        }

        private void ImportTomographyBatchPositions()
        {
            // Offers only *.xml files. Any result other than OK, such as a cancelled dialog, ends
            // the import with nothing changed.
            var result = dialogService.PromptForOpenFile(null, null, string.Empty, "Batch positions files (*.xml)|*.xml", "xml");
            if (result.Result != Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Result.OK)
            {
                return;
            }

            try
            {
                // Any exception from the import is logged and shown as an error dialog rather than
                // passed on.
                tomographyImportService.ImportBatchPositions(result.SelectedFilename);
            }
            catch (Exception e)
            {
                Log.Error(this, "Error importing batch positions", e);
                dialogService.ShowMessage(
                    Resources.PluginMainMenuViewModel_ImportBatchPositions_CannotImportTitle,
                    Resources.PluginMainMenuViewModel_ImportBatchPositions_CannotImportMessage,
                    Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.ButtonPreset.OK,
                    Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.DialogIcon.Error);
            }
        }

        private void SendLamellae()
        {
            if (ShowErrorIfServiceNotRunning())
            {
                return;
            }

            // An export exception is not caught here, unlike in the import path.
            tomographyExportService.ExportAllLamellaSitesToGrpcServer(false);
        }

        private void SendAreasOfInterest()
        {
            if (ShowErrorIfServiceNotRunning())
            {
                return;
            }

            tomographyExportService.ExportAllAreasOfInterestToGrpcServer(false);
        }

        private void SendSitesOfInterest()
        {
            if (ShowErrorIfServiceNotRunning())
            {
                return;
            }

            tomographyExportService.ExportAllSitesOfInterestToGrpcServer(false);
        }

        /// <summary>
        /// Raised by the auto-sync service whenever its flag changes, so a toggle from another view
        /// model also updates this binding.
        /// </summary>
        private void OnAutoSyncEnabledChanged(object s, EventArgs e)
        {
            OnPropertyChanged(nameof(IsAutoSyncEnabled));
        }
    }
}
