/*
 * Exposes the cryo toolbar's two import commands, each of which publishes an import-prompt message
 * on the event aggregator instead of importing directly. Visibility is fixed at construction: both
 * buttons are hidden in the offline viewer, and the Arctis button also needs the ArctisEinit
 * license. Enabled state is re-read from the license service on every get, and Arctis import also
 * needs a TEM microscope manager.
 */
using System.Windows.Input;
using Maps.Common.EventAggregatorTypes;
using Maps.Licensing.Interfaces;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.Messaging;
using Plugin.Cryo.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;

namespace Plugin.Cryo.ViewModels
{
    public class ToolbarViewModel
    {
        private readonly ILicenseService licenseService;
        private readonly CryoSettings cryoSettings;
        private ITemMicroscopeManager temMicroscopeManager;

        public ToolbarViewModel(IEventAggregator eventAggregator, ILicenseService licenseService, CryoSettings cryoSettings, bool isOfflineViewer, ITemMicroscopeManager _temMicroscopeManagaer)
        {
            temMicroscopeManager = _temMicroscopeManagaer;
            this.licenseService = licenseService;
            this.cryoSettings = cryoSettings;

            // Visibility is computed once here, so a license activated later does not show a
            // hidden Arctis button until a new view model is built.
            IsImportFluorescenceDataVisible = !isOfflineViewer;
            IsImportArctisDataVisible = !isOfflineViewer && licenseService.GetLicense(LicenseOptionName.ArctisEinit).IsActivated;

            ImportFluorescenceDataCommand = new MapsCommand(_ => ImportFluorescenceData(eventAggregator));
            ImportArctisDataCommand = new MapsCommand(_ => ImportArctisData(eventAggregator));
        }

        public bool IsImportFluorescenceDataVisible { get; private set; }

        public bool IsImportArctisDataVisible { get; private set; }

        public ICommand ImportFluorescenceDataCommand { get; set; }

        public ICommand ImportArctisDataCommand { get; }

        /// <summary>
        /// Evaluated on each read rather than cached, so it reflects the CryoCore license state at
        /// the moment a binding queries it.
        /// </summary>
        public bool IsImportFluorescenceDataEnabled => licenseService.GetLicense(LicenseOptionName.CryoCore).IsActivated;

        public bool IsImportArctisDataEnabled => licenseService.GetLicense(LicenseOptionName.CryoCore).IsActivated && licenseService.GetLicense(LicenseOptionName.ArctisEinit).IsActivated && temMicroscopeManager != null;

        /// <summary>
        /// Publishes a prompt chosen by the configured file type; any value other than Leica falls
        /// through to the Zenveto prompt.
        /// </summary>
        private void ImportFluorescenceData(IEventAggregator eventAggregator)
        {
            ImageImportPrompt imageImport;

            if (cryoSettings.DefaultImportFluorescenceFileType == CryoSettings.ImportFluorescenceFileType.Leica)
            {
                imageImport = new LeicaDataImportPrompt(cryoSettings.FluorescenceImportDefaultDirectory);
            }
            else
            {
                imageImport = new ZenvetoDataImportPrompt(cryoSettings.FluorescenceImportDefaultDirectory);
            }

            eventAggregator.PublishOnCurrentThread(imageImport);
        }

        private void ImportArctisData(IEventAggregator eventAggregator)
        {
            // The Arctis prompt is given a null directory, unlike the fluorescence prompts, which
            // receive the configured default directory.
            var imageImport = new ArctisDataImportPrompt(null);
            eventAggregator.PublishOnCurrentThread(imageImport);
        }
    }
}
