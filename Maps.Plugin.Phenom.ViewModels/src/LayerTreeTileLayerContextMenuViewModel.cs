/*
 * Exposes two context-menu commands that act on the layer currently selected in the selection
 * service, and only when that layer is a tile layer the Phenom tile layer manager can serve. Apply
 * tile set settings hands the layer to the microscope manager. Take microscope settings asks the
 * tile layer manager to copy the microscope's state into the layer. Both commands read the
 * selection again each time they are checked or run, so no layer is held between uses.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The Phenom entries of a tile set's context menu in the layer tree: apply the tile set's
    /// settings to the microscope, or take the microscope's settings into the tile set.
    /// </summary>
    public class LayerTreeTileLayerContextMenuViewModel : ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly PhenomTileLayerManager tileLayerManager;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly ISelectionService selectionService;

        public LayerTreeTileLayerContextMenuViewModel(PhenomMicroscopeManager microscopeManager, PhenomTileLayerManager tileLayerManager,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, IServiceLocator serviceLocator)
        {
            this.microscopeManager = microscopeManager;
            this.tileLayerManager = tileLayerManager;
            this.tileLayerDataCache = tileLayerDataCache;
            selectionService = serviceLocator.GetService<ISelectionService>();
            // The view model itself is passed as the sender. The can-execute checks test for null
            // first, so the managers are never asked about a missing layer.
            ApplyTileSetSettingsCommand = new MapsCommand(_ => microscopeManager.ApplyTileSetDefinition(this, SelectedTileLayer),
                () => SelectedTileLayer != null && microscopeManager.CanApplyTileSetDefinition(SelectedTileLayer), "Phenom.ApplyTileSetSettings");
            TakeMicroscopeSettingsCommand = new MapsCommand(_ => tileLayerManager.ApplyMicroscopeSettings(SelectedTileLayer),
                () => SelectedTileLayer != null && tileLayerManager.CanApplyMicroscopeSettings(SelectedTileLayer), "Phenom.TakeMicroscopeSettings");
        }

        public MapsCommand ApplyTileSetSettingsCommand { get; }

        public MapsCommand TakeMicroscopeSettingsCommand { get; }

        /// <summary>
        /// Yields null when there is no selection service, when the current layer is not a tile
        /// layer, or when the tile layer manager cannot serve it. That null disables both commands.
        /// </summary>
        private ITileLayer SelectedTileLayer => selectionService?.CurrentLayer is ITileLayer layer && tileLayerManager.CanServe(layer) ? layer : null;
    }
}
