/*
 * Binds one tile-set template editor view to a view model built from a template plus the Phenom
 * managers, the colour service and the service locator. The view is created once in the
 * constructor and reused. Each Serve call builds a new view model and makes it the view's
 * DataContext. The Guid comes from the shared PluginGuidHolder, not from a constructor argument.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.ViewModels;
using Maps.Plugin.Phenom.Views;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class TileSetTemplateControlPlugin : ITileSetTemplateControl
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly PhenomTileLayerManager tileLayerManager;
        private readonly IElementColorsService elementColorsService;
        private readonly IServiceLocator serviceFactory;

        private TileSetTemplateViewModel viewModel;

        public TileSetTemplateControlPlugin(PhenomMicroscopeManager microscopeManager, PhenomTileLayerManager tileLayerManager, IElementColorsService elementColorsService, IServiceLocator serviceFactory)
        {
            this.microscopeManager = microscopeManager;
            this.tileLayerManager = tileLayerManager;
            this.elementColorsService = elementColorsService;
            this.serviceFactory = serviceFactory;
            this.Control = new TileSetTemplateEditView();
        }

        public bool CanServe(ITileSetTemplate template)
        {
            // Checks the template's tile layer rather than the template itself; the cast throws if
            // that layer lacks ILayerPluginInfo.
            return ((ILayerPluginInfo)template.TileLayer).PluginGuid == this.PluginGuid;
        }

        public void Serve(ITileSetTemplate template)
        {
            // Any earlier view model is discarded, and only the most recent one is kept and bound.
            viewModel = new TileSetTemplateViewModel(template, microscopeManager, tileLayerManager, elementColorsService, serviceFactory);
            Control.DataContext = viewModel;
        }

        public bool TemplateIsNew { get; set; }
        public Control Control { get; }
        public Guid PluginGuid => PluginGuidHolder.Guid;
    }
}
