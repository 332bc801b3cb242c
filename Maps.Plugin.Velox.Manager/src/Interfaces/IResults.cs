using System;
using System.Collections.Generic;

namespace Maps.Plugin.Velox.Manager.Interfaces
{

    /// <summary>
    /// Results gathered for one dataset, grouped by channel id.
    /// </summary>
    public interface IResults
    {
        /// <summary>
        /// Returns a list of channel IDs.
        /// </summary>
        IEnumerable<Guid> ChannelList { get; }

        /// <summary>
        /// Raised whenever the channel list has changed.
        /// </summary>
        event EventHandler ChannelListChanged;

        /// <summary>
        /// For each channel this member returns a collection of image results.
        /// </summary>
        Dictionary<Guid, IEnumerable<IImageResult>> ImageResultsByChannelId { get; }

        /// <summary>
        /// Channel metadata available for each channel.
        /// </summary>
        Dictionary<Guid, IChannelMetadata> ChannelMetadataByChannelId { get; }

        /// <summary>
        /// Channel groups.
        /// </summary>
        IEnumerable<IChannelGroup> ChannelGroupList { get; }

        /// <summary>
        /// Return the image result based on the its unique guid.
        /// </summary>
        /// <param name="imageResultId"></param>
        /// <returns></returns>
        IImageResult GetImageResult(Guid imageResultId);

        ///<summary>
        /// Raised whenever a image result is available.
        ///</summary>
        event EventHandler<IImageResult> ImageResultAvailable;

        /// <summary>
        /// Extra generated Velox result files.
        /// </summary>
        List<IResultFile> ExtraFiles { get; }
    }
}
