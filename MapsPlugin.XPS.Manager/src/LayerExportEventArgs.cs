/*
 * Event data that hands a single LayerExport to the handlers of an event.
 */
using System;

namespace MapsPlugin.XPS.Manager
{
    public class LayerExportEventArgs : EventArgs
    {
        public LayerExportEventArgs(LayerExport layerExport)
        {
            this.LayerExport = layerExport;
        }

        public LayerExport LayerExport { get; }
    }
}
