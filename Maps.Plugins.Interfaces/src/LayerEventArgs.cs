/*
 * Event payload wrapping one ILayer, set in the constructor; TileLayerEventArgs builds on it by
 * passing a tile layer down.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class LayerEventArgs : EventArgs
    {
        public LayerEventArgs(ILayer layer)
        {
            Layer = layer;
        }

        /// <summary>
        /// the changed layer
        /// </summary>
        public ILayer Layer { get; private set; }
    }
}
