/*
 * Lists the annotation layers that the site manager can serve and that the cryo layer manager
 * marks as lamella layers, so one can be chosen. The list is built once in the constructor.
 * SelectedLayer starts on the preselected layer if it is in the list, otherwise on the first
 * entry, and stays null when the list is empty.
 */
using System.Collections.Generic;
using Plugin.Cryo.Manager;
using System.Linq;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Plugin.Cryo.ViewModels
{
    public class PickLamellaLayerViewModel : IViewModel
    {
        public List<IAnnotationLayer> LamellaLayers => lamellaLayers;
        /// <summary>
        /// Settable by the view; nothing keeps it within LamellaLayers.
        /// </summary>
        public IAnnotationLayer SelectedLayer { get; set; }

        public PickLamellaLayerViewModel(ILayersManagerService layersManagerService,
                                         SiteAnnotationManager siteManager,
                                         CryoLayerManager cryoLayerManager,
                                         ILayer preselectedLayer = null)
        {
            this.layersManagerService = layersManagerService;
            this.siteManager = siteManager;
            this.cryoLayerManager = cryoLayerManager;

            lamellaLayers = GetLamellaLayers();

            if(lamellaLayers.Contains(preselectedLayer))
                SelectedLayer = preselectedLayer as IAnnotationLayer;
            else if(lamellaLayers.Count > 0)
                SelectedLayer = lamellaLayers.First();
        }

        public bool HasLayersToChoose => lamellaLayers.Any();

        private List<IAnnotationLayer> GetLamellaLayers()
        {
            // OfType drops layers that are not annotation layers and any null entries, so a null
            // preselection never matches.
            var availableLayers = layersManagerService.GetAllLayers().OfType<IAnnotationLayer>().Where((IAnnotationLayer layer) =>
            {
                return siteManager.CanServe(layer) && cryoLayerManager.IsLayerOfType(layer, LayerType.Lamella);
            });

            // Reversed from the layer service's order: qualifying layers A, B, C become C, B, A,
            // and C is the default choice.
            return availableLayers.Reverse().ToList();
        }

        private readonly ILayersManagerService layersManagerService;
        private readonly SiteAnnotationManager siteManager;
        private readonly CryoLayerManager cryoLayerManager;
        private readonly List<IAnnotationLayer> lamellaLayers;
    }
}
