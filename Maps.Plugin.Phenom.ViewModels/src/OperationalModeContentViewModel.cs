/*
 * Mirrors the microscope manager's current operational mode for a state view, raising a change for
 * OperationalMode whenever the manager reports a mode change. The handler is subscribed in the
 * constructor and removed on disposal; until then, the manager's event keeps a reference to this
 * view model.
 */
using System;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.ViewModels;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The operational mode of the Phenom (standby, NavCam, SEM ...) as a state view shows it.
    /// </summary>
    public class OperationalModeContentViewModel : ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;

        public OperationalModeContentViewModel(PhenomMicroscopeManager microscopeManager)
        {
            this.microscopeManager = microscopeManager;
            microscopeManager.CurrentOperationalModeChanged += OnModeChanged;
        }

        public OperationalMode OperationalMode => microscopeManager.CurrentOperationalMode;

        private void OnModeChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(OperationalMode));

        protected override void OnDispose(bool disposing)
        {
            microscopeManager.CurrentOperationalModeChanged -= OnModeChanged;
        }
    }
}
