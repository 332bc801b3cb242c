/*
 * Drives connecting and disconnecting from the main menu. Connect first refreshes the instrument
 * list, then shows the connect dialog with a new PhenomConnectViewModel. Afterwards it hands
 * whatever instrument the instruments manager reports as connected to the microscope manager.
 * Disconnect works in the reverse order: the microscope manager drops the instrument before the
 * instruments manager closes the connection.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The Phenom entries of the main menu: connect to an instrument through the connect dialog,
    /// and disconnect.
    /// </summary>
    public class PhenomMainMenuViewModel : ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly PhenomInstrumentsManager instrumentsManager;
        private readonly PhenomSettings phenomSettings;
        private readonly IDialogService dialogService;

        public PhenomMainMenuViewModel(PhenomMicroscopeManager microscopeManager, PhenomInstrumentsManager instrumentsManager,
            PhenomSettings phenomSettings, IServiceLocator serviceLocator)
        {
            this.microscopeManager = microscopeManager;
            this.instrumentsManager = instrumentsManager;
            this.phenomSettings = phenomSettings;
            dialogService = serviceLocator.GetService<IDialogService>();
            ConnectCommand = new MapsAsyncCommand(async _ =>
            {
                await instrumentsManager.FindPhenomInstruments();
                dialogService.ShowCustomContentDialog("Connect to Phenom", new PhenomConnectViewModel(instrumentsManager, phenomSettings), true);
                // Runs after the dialog call returns. If no instrument is connected by then, the
                // microscope manager is given null.
                microscopeManager.SetPhenom(instrumentsManager.ConnectedPhenom);
            }, null, "Phenom.Connect");
            DisconnectCommand = new MapsCommand(_ =>
            {
                // Detaching the microscope manager first means it no longer holds the instrument
                // when the connection closes.
                microscopeManager.SetPhenom(null);
                instrumentsManager.Disconnect();
            }, () => microscopeManager.IsConnected, "Phenom.Disconnect");
        }

        public MapsAsyncCommand ConnectCommand { get; }

        public MapsCommand DisconnectCommand { get; }
    }
}
