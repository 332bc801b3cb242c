using System;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Groups channels; channels point to a group through IChannelMetadata.ChannelGroupGuid.
    /// </summary>
    public interface IChannelGroup
    {
        /// <summary>
        /// GUID for the channel group
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// Velox quantification mode string.
        /// </summary>
        string VeloxQuantificationModeString { get; }

        string DisplayName { get; }
    }
}
