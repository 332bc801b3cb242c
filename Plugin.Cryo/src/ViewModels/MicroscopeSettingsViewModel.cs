/*
 * Edits the cryo settings through a copy held in its own properties. ImportSettings loads the copy
 * from CryoSettings and clears the dirty and reboot flags. A property setter that receives a new
 * value marks the copy dirty, and Apply writes every value back and reports whether a reboot is
 * needed. The browse and pick commands assign the chosen value through the same setters, so a
 * cancelled dialog leaves nothing changed.
 */
using System.Collections.Generic;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Plugin.Cryo.Manager;
using System.Windows.Media;
using System;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Plugin.Cryo.ViewModels
{
    public class MicroscopeSettingsViewModel : ViewModelBase, ISettings
    {
        public MicroscopeSettingsViewModel(CryoSettings cryoSettings, IDialogService dialogService)
        {
            this.cryoSettings = cryoSettings;
            this.dialogService = dialogService;
            BrowseFluorescenceDirectoryCommand = new MapsCommand(_ => BrowseFluorescenceImportDirectory());
            BrowseWatchedDirectoryCommand = new MapsCommand(_ => BrowseWatchedDirectory());
            // PickColor returns the original color unless the dialog reports OK, so a cancel
            // assigns the same value and the setter does nothing.
            PickSiteColorCommand = new MapsCommand(_ => DefaultSiteColor = PickColor(DefaultSiteColor));
        }

        private Color PickColor(Color initialColor)
        {
            var dialogOutput = dialogService.PromptForColor(initialColor);
            if(dialogOutput.Result == MessageDialog.Result.Ok)
                return dialogOutput.Color;
            else
                return initialColor;
        }

        private void BrowseWatchedDirectory()
        {
            // WatchedDirectory changes only when the dialog reports OK.
            var results = dialogService.PromptForDirectory(WatchedDirectory, "Browse for directory that should be watched for new data.", false, Environment.SpecialFolder.MyComputer);
            if(results.Result == MessageDialog.Result.Ok)
                WatchedDirectory = results.SelectedPath;
        }

        private void BrowseFluorescenceImportDirectory()
        {
            // The fluorescence import directory likewise changes only on OK.
            var results = dialogService.PromptForDirectory(FluorescenceImportDefaultDirectory, "Browse for directory that should be default for the Leica Import toolbar button.", true, Environment.SpecialFolder.MyComputer);
            if(results.Result == MessageDialog.Result.Ok)
                FluorescenceImportDefaultDirectory = results.SelectedPath;
        }

        /// <summary>
        /// The reboot check compares the stored Enabled with the edited value before it is
        /// overwritten. For example, stored true and edited false gives RebootRequired, while any
        /// other change returns Success.
        /// </summary>
        public ApplySettingsResult Apply()
        {
            var result = cryoSettings.Enabled != CryoIsEnabled ? ApplySettingsResult.RebootRequired : ApplySettingsResult.Success;

            cryoSettings.WatchActive = WatchActive;
            cryoSettings.WatchedDirectory = WatchedDirectory;
            cryoSettings.DefaultSiteColor = DefaultSiteColor;
            cryoSettings.FluorescenceImportDefaultDirectory = FluorescenceImportDefaultDirectory;
            cryoSettings.DefaultImportFluorescenceFileType = SelectedImportFileType;
            cryoSettings.RestrictMovesUnderIFLM = RestrictMovesUnderIFLM;
            cryoSettings.Enabled = CryoIsEnabled;
            // Clearing IsDirty raises AreSettingsChanged once more.
            IsDirty = false;
            return result;
        }

        /// <summary>
        /// Each assignment here can set IsDirty and raise AreSettingsChanged; the final reset
        /// leaves the copy clean.
        /// </summary>
        public void ImportSettings()
        {
            WatchActive = cryoSettings.WatchActive;
            WatchedDirectory = cryoSettings.WatchedDirectory;
            DefaultSiteColor = cryoSettings.DefaultSiteColor;
            FluorescenceImportDefaultDirectory = cryoSettings.FluorescenceImportDefaultDirectory;
            CryoIsEnabled = cryoSettings.Enabled;
            SelectedImportFileType = cryoSettings.DefaultImportFluorescenceFileType;
            RestrictMovesUnderIFLM = cryoSettings.RestrictMovesUnderIFLM;
            IsDirty = false;
            IsRebootRequired = false;
        }

        public void RefreshSettings()
        {
        }

        public Color DefaultSiteColor
        {
            get => defaultSiteColor;
            set
            {
                if(defaultSiteColor != value)
                {
                    defaultSiteColor = value;
                    IsDirty = true;
                    OnPropertyChanged("DefaultSiteColor");
                }
            }
        }

        public string FluorescenceImportDefaultDirectory
        {
            get => fluorescenceImportDefaultDirectory;
            set
            {
                if(fluorescenceImportDefaultDirectory != value)
                {
                    fluorescenceImportDefaultDirectory = value;
                    IsDirty = true;
                    OnPropertyChanged("FluorescenceImportDefaultDirectory");
                }
            }
        }

        private void OnAreSettingsChanged()
        {
            AreSettingsChanged?.Invoke(this, System.EventArgs.Empty);
        }
        public event EventHandler AreSettingsChanged;
        /// <summary>
        /// The setter raises AreSettingsChanged on every assignment, even when the value is
        /// unchanged, so each property edit raises it.
        /// </summary>
        public bool IsDirty
        {
            get => isDirty;
            private set
            {
                isDirty = value;
                OnAreSettingsChanged();
            }
        }
        public string WatchedDirectory
        {
            get => watchedDirectory;
            set
            {
                if(watchedDirectory != value)
                {
                    watchedDirectory = value;
                    IsDirty = true;
                    OnPropertyChanged("WatchedDirectory");
                }
            }
        }
        public bool WatchActive
        {
            get => watchActive;
            set
            {
                if(watchActive != value)
                {
                    watchActive = value;
                    IsDirty = true;
                    OnPropertyChanged("WatchActive");
                }
            }
        }

        public bool CryoIsEnabled
        {
            get => cryoIsEnabled;
            set
            {
                if(cryoIsEnabled != value)
                {
                    cryoIsEnabled = value;
                    IsDirty = true;
                    OnPropertyChanged("CryoIsEnabled");
                }
            }
        }

        public CryoSettings.ImportFluorescenceFileType SelectedImportFileType
        {
            get => selectedImportFileType;
            set
            {
                if (selectedImportFileType != value)
                {
                    selectedImportFileType = value;
                    IsDirty = true;
                    OnPropertyChanged("SelectedImportFileType");
                }
            }
        }

        /// <summary>
        /// Builds a new two-item list on each read, with iFLM first and then Leica.
        /// </summary>
        public List<CryoSettings.ImportFluorescenceFileType> ImportFileTypeOptions
        {
            get
            {
                return new List<CryoSettings.ImportFluorescenceFileType>() { CryoSettings.ImportFluorescenceFileType.iFLM, CryoSettings.ImportFluorescenceFileType.Leica };
            }
        }

        public bool RestrictMovesUnderIFLM
        {
            get => restrictMovesUnderIFLM;
            set
            {
                if (restrictMovesUnderIFLM != value)
                {
                    restrictMovesUnderIFLM = value;
                    IsDirty = true;
                    OnPropertyChanged("RestrictMovesUnderIFLM");
                }
            }
        }

        public IMapsCommand PickSiteColorCommand { get; }
        public IMapsCommand BrowseWatchedDirectoryCommand { get; }
        public IMapsCommand BrowseFluorescenceDirectoryCommand { get; }
        public bool IsValid => true;
        /// <summary>
        /// Cleared by ImportSettings; Apply reports the reboot through its return value rather than
        /// through this property.
        /// </summary>
        public bool IsRebootRequired { get; set; }

        private Color defaultSiteColor;
        private string fluorescenceImportDefaultDirectory;
        /// <summary>
        /// Read by ImportSettings and by Apply's reboot check, and written only by Apply.
        /// </summary>
        private readonly CryoSettings cryoSettings;
        private readonly IDialogService dialogService;
        private bool isDirty;
        private string watchedDirectory;
        private bool watchActive;
        private bool cryoIsEnabled;
        private CryoSettings.ImportFluorescenceFileType selectedImportFileType;
        private bool restrictMovesUnderIFLM;
    }
}
