/*
 * Edits EDS settings stored in a tile set template rather than on a live layer. It is enabled only
 * for non-factory templates under an active license, and element changes follow the acquisition
 * flag.
 */
using Maps.Licensing.Interfaces;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Maps.Plugin.Phenom.ViewModels.Tileset_and_templates
{
    public class EdsTemplateViewModel : EdsEditViewModelBase
    {
        private readonly ITileSetTemplate tileSetTemplate;

        public override bool IsEnabled { get => !this.tileSetTemplate.IsFactory && this.IsLicensed; }
        public override bool EdsAcquisitionEnabled { get => this.IsEnabled && this.EdsAcquisitionParameterViewModel.EdsAcquisitionEnabled; }
        public override bool CanChangeElements { get => this.EdsAcquisitionEnabled; }

        /// <summary>
        /// The license service is resolved from the locator inside the base call, so it is
        /// available before this body runs. A null processing job director is passed on to
        /// CreateViewModels. For a factory template, the perform-EDS choice is forced off after the
        /// child view models exist. There are no job director subscriptions here, so the flags
        /// refresh only through the base class events.
        /// </summary>
        public EdsTemplateViewModel(IMicroscopeManager microscopeManager,
            ITileSetTemplate template,
            IElementColorsService elementColorsService,
            IServiceLocator serviceFactory) : base(microscopeManager, template.TileLayer, serviceFactory.GetService<ILicenseService>())
        {
            this.tileSetTemplate = template;

            // Because of the as cast, this is null when the template's parameters object is not
            // PhenomAcquisitionParameters.
            PhenomAcquisitionParameters phenomAcquisitionParameters = this.tileSetTemplate.PluginParametersObject as PhenomAcquisitionParameters;
            base.CreateViewModels(phenomAcquisitionParameters, null, serviceFactory.GetService<IDialogFactoryService>(), serviceFactory.GetService<IDialogService>(), elementColorsService);

            if (this.tileSetTemplate.IsFactory)
                this.EdsAcquisitionParameterViewModel.EdsAcquisitionEnabled = false;
        }
    }
}
