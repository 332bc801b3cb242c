using System;
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface ILayerIconProvider
    {
        /// <summary>
        /// Returns the layer's icon; GetStatusIconControl returns its status icon.
        /// </summary>
        Control GetIconControl(ILayer layer);
        Control GetStatusIconControl(ILayer layer);

        /// <summary>
        /// A necessary event to update the status-icon when a project is reloaded. E.g. a tileset that previously has the status 'queued' can be
        /// set to 'failed' after project-reload. However, the status isn't updated automatically (via bindings) so we need this event.
        /// </summary>
        event EventHandler<LayerEventArgs> StatusIconChanged;
    }
}
