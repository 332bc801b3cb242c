/*
 * Reports a change to one channel of a multi-channel layer: the layer, the channel definition and
 * the changed property's name, all get-only and fixed at construction.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class ChannelChangeEventArgs : EventArgs
    {
        public ChannelChangeEventArgs(IMultiChannelVisibleLayer layer, IChannelDefinition channel, string propertyName)
        {
            Layer = layer;
            Channel = channel;
            PropertyName = propertyName;
        }

        public IMultiChannelVisibleLayer Layer { get; }
        public IChannelDefinition Channel { get; }
        public string PropertyName { get; }
    }
}
