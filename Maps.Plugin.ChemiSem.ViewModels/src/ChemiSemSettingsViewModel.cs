/*
 * Holds an editable copy of the ChemiSem enabled flag for a settings page. ImportSettings loads it
 * from the ChemiSemSettings object, the UI toggles ChemiSemIsEnabled, and Apply writes it back.
 * Each change to IsDirty raises AreSettingsChanged, so listeners hear both when an edit starts and
 * when an import or apply clears it.
 */
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;
using System;

namespace Maps.Plugin.ChemiSem.ViewModels
{
    public class ChemiSemSettingsViewModel : ViewModelBase, ISettings
    {
        private readonly ChemiSemSettings chemiSemSettings;
        private bool chemiSemIsEnabled;
        private bool isDirty;

        public ChemiSemSettingsViewModel(ChemiSemSettings chemiSemSettings)
        {
            this.chemiSemSettings = chemiSemSettings;
        }

        public bool IsValid => true;

        public ApplySettingsResult Apply()
        {
            // The stored value is compared before the write below. Applying a change from false to
            // true reports RequiresPluginRestart, while applying an unchanged value reports
            // Success.
            var result = chemiSemSettings.Enabled != ChemiSemIsEnabled ? ApplySettingsResult.RequiresPluginRestart : ApplySettingsResult.Success;
            chemiSemSettings.Enabled = ChemiSemIsEnabled;
            IsDirty = false;
            return result;
        }

        public void ImportSettings()
        {
            ChemiSemIsEnabled = chemiSemSettings.Enabled;
            IsDirty = false;
        }

        public void RefreshSettings() { }

        public bool ChemiSemIsEnabled
        {
            get => chemiSemIsEnabled;
            set
            {
                if (chemiSemIsEnabled != value)
                {
                    chemiSemIsEnabled = value;
                    IsDirty = true;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsDirty
        {
            get => isDirty;
            // Raises AreSettingsChanged on every assignment, even when the value does not change.
            private set
            {
                isDirty = value;
                OnAreSettingsChanged();
            }
        }

        public event EventHandler AreSettingsChanged;

        private void OnAreSettingsChanged()
        {
            AreSettingsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
