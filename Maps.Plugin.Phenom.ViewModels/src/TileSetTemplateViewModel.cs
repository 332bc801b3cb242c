/*
 * Wraps a tile set template for editing. Name reads and writes the template's display name.
 * Parameters is the template's plug-in parameters object, and the constructor creates empty Phenom
 * template parameters when the template has none. Of the constructor's arguments, only the
 * template is kept.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// A Phenom tile set template being edited: which of its acquisition settings it carries and
    /// their values.
    /// </summary>
    public class TileSetTemplateViewModel : ViewModelBase
    {
        private readonly ITileSetTemplate template;

        public TileSetTemplateViewModel(ITileSetTemplate template, PhenomMicroscopeManager microscopeManager, PhenomTileLayerManager tileLayerManager,
            IElementColorsService elementColorsService, IServiceLocator serviceLocator)
        {
            this.template = template;
            if (template.PluginParametersObject == null)
                template.PluginParametersObject = new PhenomTemplateAcquisitionParameters();
        }

        public string Name
        {
            get => template.DisplayName;
            set => template.DisplayName = value;
        }

        /// <summary>
        /// A direct cast, so the template's object must be Phenom template parameters or this
        /// throws.
        /// </summary>
        public PhenomTemplateAcquisitionParameters Parameters => (PhenomTemplateAcquisitionParameters)template.PluginParametersObject;
    }
}
