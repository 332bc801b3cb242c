/*
 * Backs the connect dialog. The instrument list is read live from the instruments manager, and the
 * choice starts as the instrument remembered in the settings. Connect passes the choice, user,
 * password and both flags to the manager. Refresh searches for instruments again and then tells
 * the view that the list changed. Choosing an instrument replaces the user with that instrument's
 * stored user.
 */
using System.Collections.Generic;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The connect dialog: the reachable and remembered instruments, the one chosen, the user and
    /// password, and whether the connection is remembered or made again at the next start.
    /// </summary>
    public class PhenomConnectViewModel : ViewModelBase
    {
        private readonly PhenomInstrumentsManager instrumentsManager;
        private readonly PhenomSettings phenomSettings;
        private PhenomInstrument selectedInstrument;

        public PhenomConnectViewModel(PhenomInstrumentsManager instrumentsManager, PhenomSettings phenomSettings)
        {
            this.instrumentsManager = instrumentsManager;
            this.phenomSettings = phenomSettings;
            // Set through the field, not the property, so User is not filled in and no
            // notification is raised. User therefore starts null even when an instrument is
            // remembered.
            selectedInstrument = phenomSettings.LastPhenomInstrument;
            ConnectCommand = new MapsCommand(_ => Connect(), () => SelectedInstrument != null, "Phenom.Connect");
            RefreshCommand = new MapsAsyncCommand(async _ =>
            {
                // Instruments is computed from the manager's list, so the view sees new results
                // only once this change is raised.
                await instrumentsManager.FindPhenomInstruments();
                OnPropertyChanged(nameof(Instruments));
            }, null, "Phenom.Refresh");
        }

        public IList<PhenomInstrument> Instruments => instrumentsManager.AvailablePhenoms;

        public PhenomInstrument SelectedInstrument
        {
            get => selectedInstrument;
            set
            {
                selectedInstrument = value;
                // Clearing the selection also clears the user, because value is null then.
                User = value?.User;
                OnPropertyChanged(nameof(SelectedInstrument));
                OnPropertyChanged(nameof(User));
            }
        }

        public bool ShowCredentials => instrumentsManager.ConnectWithCredentials;

        public string User { get; set; }

        /// <summary>
        /// The password typed, or the placeholder the view shows for a remembered one.
        /// </summary>
        public string Password { get; set; }

        public bool RememberConnection { get; set; }

        public bool ConnectAtStart { get; set; }

        public bool IsConnected => instrumentsManager.ConnectedPhenom != null;

        public MapsCommand ConnectCommand { get; }

        public MapsAsyncCommand RefreshCommand { get; }

        public bool IsKnownInstrument(PhenomInstrument instrument) => instrumentsManager.IsKnownInstrument(instrument);

        private void Connect()
        {
            // IsConnected is computed from the manager after the call, so this notification lets
            // the view learn whether a connection now exists.
            instrumentsManager.ConnectToPhenom(SelectedInstrument, User, Password, ConnectAtStart, RememberConnection);
            OnPropertyChanged(nameof(IsConnected));
        }
    }
}
