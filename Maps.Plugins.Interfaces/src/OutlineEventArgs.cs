/*
 * Event payload naming a tile layer and a color, both set once in the constructor and read-only
 * afterwards.
 */
using System;
using System.Drawing;

namespace  Maps.Plugins.Interfaces
{
    public class OutlineEventArgs : EventArgs
    {
        public OutlineEventArgs(ITileLayer layer, Color color)
        {
            Layer = layer;
            Color = color;
        }

        public ITileLayer Layer { get; private set; }

        public Color Color { get; private set; }
    }
}
