/*
 * Presents the Phenom's state by passing each property straight through to the microscope manager,
 * the instruments manager or the acquisition job director, and stores none of the values itself.
 * Connection, operational-mode and job-director state events each raise a single change
 * notification covering every property, so the view re-reads everything on any change. Handlers
 * are attached in the constructor and detached on disposal. The job director is optional, and
 * every use of it is guarded for null.
 */
using System;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The state of the Phenom shown to the user: connection, instrument, operational mode, lock
    /// and whether an acquisition runs.
    /// </summary>
    public class MicroscopeStateViewModel : ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly PhenomInstrumentsManager instrumentsManager;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;

        public MicroscopeStateViewModel(PhenomMicroscopeManager microscopeManager, PhenomInstrumentsManager instrumentsManager,
            IAcquisitionJobDirector acquisitionJobDirector)
        {
            this.microscopeManager = microscopeManager;
            this.instrumentsManager = instrumentsManager;
            this.acquisitionJobDirector = acquisitionJobDirector;
            microscopeManager.ConnectionStateChanged += OnStateChanged;
            microscopeManager.CurrentOperationalModeChanged += OnStateChanged;
            // Without a job director there is no state event to follow, and IsAcquisitionRunning
            // stays false.
            if (acquisitionJobDirector != null)
                acquisitionJobDirector.StateChanged += OnStateChanged;
        }

        public MicroscopeConnectionState ConnectionState => microscopeManager.ConnectionState;

        /// <summary>
        /// Null while no instrument is connected.
        /// </summary>
        public string InstrumentName => instrumentsManager.ConnectedPhenom?.InstrumentID;

        public OperationalMode OperationalMode => microscopeManager.CurrentOperationalMode;

        public string LockMessage => microscopeManager.LockMessage;

        /// <summary>
        /// Compared with true so that a missing director counts as not running instead of giving
        /// null.
        /// </summary>
        public bool IsAcquisitionRunning => acquisitionJobDirector?.IsAcquisitionRunning == true;

        /// <summary>
        /// The empty property name asks bindings to refresh every property of this object at once.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs e) => OnPropertyChanged(string.Empty);

        protected override void OnDispose(bool disposing)
        {
            microscopeManager.ConnectionStateChanged -= OnStateChanged;
            microscopeManager.CurrentOperationalModeChanged -= OnStateChanged;
            if (acquisitionJobDirector != null)
                acquisitionJobDirector.StateChanged -= OnStateChanged;
        }
    }
}
