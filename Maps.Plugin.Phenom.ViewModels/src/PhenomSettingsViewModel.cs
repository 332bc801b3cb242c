/*
 * Copies the four Phenom flags from the plug-in settings into its own properties at construction
 * and on refresh. The view edits those copies, and all four are written back only when Apply is
 * called. Validation always passes, and Apply always reports success.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The Phenom tab of the settings window: start offline, and the actions after an acquisition.
    /// Changes are kept here until applied to the plug-in settings.
    /// </summary>
    public class PhenomSettingsViewModel : ViewModelBase, ISettings
    {
        private readonly PhenomSettings phenomSettings;
        private readonly IDialogService dialogService;

        public PhenomSettingsViewModel(PhenomSettings phenomSettings, IDialogService dialogService)
        {
            this.phenomSettings = phenomSettings;
            this.dialogService = dialogService;
            // Without this import the properties would start false, and a later Apply would
            // overwrite the stored settings with false.
            ImportSettings();
        }

        public bool StartOffline { get; set; }

        public bool PumpToHiVacWhenDone { get; set; }

        public bool MoveToNavCamWhenDone { get; set; }

        public bool GoToStandbyWhenDone { get; set; }

        public bool IsValid => true;

        public ApplySettingsResult Apply()
        {
            phenomSettings.StartOffline = StartOffline;
            phenomSettings.PumpToHiVacWhenDone = PumpToHiVacWhenDone;
            phenomSettings.MoveToNavCamWhenDone = MoveToNavCamWhenDone;
            phenomSettings.GoToStandbyWhenDone = GoToStandbyWhenDone;
            return ApplySettingsResult.Ok;
        }

        /// <summary>
        /// Reloads the values without raising any notification. RefreshSettings adds the
        /// notification, so use it when a view is already bound.
        /// </summary>
        public void ImportSettings()
        {
            StartOffline = phenomSettings.StartOffline;
            PumpToHiVacWhenDone = phenomSettings.PumpToHiVacWhenDone;
            MoveToNavCamWhenDone = phenomSettings.MoveToNavCamWhenDone;
            GoToStandbyWhenDone = phenomSettings.GoToStandbyWhenDone;
        }

        public void RefreshSettings()
        {
            ImportSettings();
            // An empty property name refreshes every binding, since all four values may have
            // changed.
            OnPropertyChanged(string.Empty);
        }
    }
}
