/*
 * Reports a change to one channel group of a multi-channel layer: the layer, the group and the
 * changed property's name, all get-only and fixed at construction.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class ChannelGroupChangeEventArgs : EventArgs
    {
        public ChannelGroupChangeEventArgs(IMultiChannelVisibleLayer layer, IChannelGroup channelGroup, string propertyName)
        {
            Layer = layer;
            ChannelGroup = channelGroup;
            PropertyName = propertyName;
        }

        public IMultiChannelVisibleLayer Layer { get; }
        public IChannelGroup ChannelGroup { get; }
        public string PropertyName { get; }
    }
}
