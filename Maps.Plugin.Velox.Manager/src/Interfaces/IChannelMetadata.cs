using System;
using System.Collections.Generic;
using System.Drawing;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Display and blending data for one channel, keyed by channel id in IResults.
    /// </summary>
    public interface IChannelMetadata
    {
        /// <summary>
        /// Name of the channel.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Color of the channel.
        /// </summary>
        Color Color { get; }

        /// <summary>
        /// Additive or multiplicative blending.
        /// </summary>
        bool IsAdditive { get; }

        /// <summary>
        /// Additional metadata from Velox.
        /// </summary>
        Dictionary<string, object> Metadata { get; }

        /// <summary>
        /// Guid of the channel group this channel belongs to.
        /// </summary>
        Guid? ChannelGroupGuid { get; }
    }
}
