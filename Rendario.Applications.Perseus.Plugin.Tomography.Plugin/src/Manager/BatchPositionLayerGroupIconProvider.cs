/*
 * Supplies the layer-tree icon for the plugin's batch position layer groups. A group carrying the
 * plugin GUID, with root parameters in the data service, gets an icon control bound to a view
 * model over those parameters. Any other layer gets null, and status icons are never provided.
 */
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class BatchPositionLayerGroupIconProvider : ILayerIconProvider
    {
        readonly ITomographyDataService tomographyDataService;

        public BatchPositionLayerGroupIconProvider(ITomographyDataService tomographyDataService)
        {
            this.tomographyDataService = tomographyDataService;
        }

        public Control GetIconControl(ILayer layer)
        {
            // The pattern match both filters and casts; layers that are not groups, and groups
            // owned by other plugins, get no icon.
            if (!(layer is ILayerGroup layerGroup) || layerGroup.PluginGuid != PluginGuidHolder.Guid)
            {
                return null;
            }
            BatchPositionRootParameters rootParameters = this.tomographyDataService.GetRootParameters(layerGroup);
            if (rootParameters == null)
            {
                return null;
            }
            // A new view model and control are built on every call; nothing is cached.
            BatchPositionLayerGroupIconControlViewModel viewModel = new BatchPositionLayerGroupIconControlViewModel(rootParameters);
            return new BatchPositionLayerGroupIconControl()
            {
                DataContext = viewModel
            };
        }

        public Control GetStatusIconControl(ILayer layer)
        {
            return null;
        }

        public event EventHandler<LayerEventArgs> StatusIconChanged;
    }
}
