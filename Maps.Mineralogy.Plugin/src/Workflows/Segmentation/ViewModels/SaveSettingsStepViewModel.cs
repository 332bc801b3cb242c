/*
 * Backs the final wizard step, which shows the images from the earlier steps and saves the
 * settings under a name the user types. The SettingsFileName setter re-evaluates
 * SaveSettingsCommand on every edit. CanSaveSettings then validates the name and sets the tooltip
 * explaining why saving is blocked. Reinitializing the step clears the name, which disables the
 * command again. UIUpdateRequested re-raises the image and ShowGrainImage bindings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.ViewModels
{
    public class SaveSettingsStepViewModel : ViewModelBase
    {
        private readonly ISaveSettingsStep step;
        private string settingsFileName;        
        private string cannotSaveSettingsToolTip;

        public IMapsCommand SaveSettingsCommand { get; }
        public string SettingsFileName
        {
            get => settingsFileName;
            set
            {
                settingsFileName = value;
                OnPropertyChanged(nameof(SettingsFileName));
                SaveSettingsCommand.RaiseCanExecuteChanged();
            }
        }
        public string CannotSaveSettingsToolTip
        {
            get => cannotSaveSettingsToolTip;
            set
            {
                cannotSaveSettingsToolTip = value;
                OnPropertyChanged(nameof(CannotSaveSettingsToolTip));
            }
        }

        public ImageSource BseImage => step.BseImage;

        public ImageSource ThresholdMaskImage => step.ThresholdMaskImage;

        public ImageSource ParticlesImage => step.ParticlesImage;

        public ImageSource GrainsImage => step.GrainsImage;

        public bool ShowGrainImage => step.ShowGrainImage;

        public SaveSettingsStepViewModel(ISaveSettingsStep step)
        {
            this.step = step;
            step.InitializationRequested += Step_ResetRequested;
            step.UIUpdateRequested += Step_UIUpdateRequested;

            this.SaveSettingsCommand = new MapsCommand(_ => SaveSettings(),() => CanSaveSettings());
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                step.InitializationRequested -= Step_ResetRequested;
                step.UIUpdateRequested -= Step_UIUpdateRequested;
            }

            base.OnDispose(disposing);
        }

        private void Step_UIUpdateRequested()
        {
            OnPropertyChanged(nameof(BseImage));
            OnPropertyChanged(nameof(ThresholdMaskImage));
            OnPropertyChanged(nameof(ParticlesImage));
            OnPropertyChanged(nameof(GrainsImage));
            OnPropertyChanged(nameof(ShowGrainImage));
        }

        private void SaveSettings()
        {
            step.SaveSettings(this.SettingsFileName);
        }

        /// <summary>
        /// This sets CannotSaveSettingsToolTip as a side effect. Checks run in order: blank name,
        /// invalid file-name characters, then a trailing ".xml".
        /// </summary>
        private bool CanSaveSettings()
        {
            // Cleared first so a message from an earlier invalid name does not stay once the name
            // becomes valid.
            CannotSaveSettingsToolTip = null;

            if (string.IsNullOrWhiteSpace(this.SettingsFileName))
            {
                CannotSaveSettingsToolTip = "Please enter a name for the segmentation settings.";
                return false;
            }
            if (this.SettingsFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                // Each invalid character is listed once, even when it appears several times. For
                // example, "a<b>" gives "Name cannot contain '<, >'."
                var invalidChars = Path.GetInvalidFileNameChars().Cast<char>().Where(invalidChar => this.SettingsFileName.Contains(invalidChar)).ToList();
                this.CannotSaveSettingsToolTip = "Invalid character in settings file name. Name cannot contain '" + string.Join(", ", invalidChars) + "'.";                
                return false;
            }
            // The name is trimmed only for this check, so "Basalt.XML " is rejected. SaveSettings
            // still receives the untrimmed name.
            if (this.SettingsFileName.Trim().EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase))
            {
                this.CannotSaveSettingsToolTip = "Settings file name must not contain extension '.xml'.";                
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clearing the name also re-raises can-execute, so the save command is disabled until a
        /// new name is entered.
        /// </summary>
        private void Step_ResetRequested()
        {
            SettingsFileName = string.Empty;
        }
    }
}
