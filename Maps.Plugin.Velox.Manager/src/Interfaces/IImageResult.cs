using System;
using System.Collections.Generic;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// One acquired image for a channel, looked up by Id through IResults.GetImageResult.
    /// </summary>
    public interface IImageResult
    {
        /// <summary>
        /// Unique id for this image result.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Channel GUID this result belongs to.
        /// </summary>
        Guid ChannelId { get; }

        /// <summary>
        /// Acquisition parameters used to acquire this image result.
        /// </summary>
        IVeloxAcquisitionParameters AcquisitionParameters { get; }

        /// <summary>
        /// File image path for this image result.
        /// </summary>
        string ImagePath { get; }

        /// <summary>
        /// Additional metadata.
        /// </summary>
        Dictionary<string, object> Metadata { get; }

        /// <summary>
        /// A hash based on the files that form this result.
        /// </summary>
        string ResultHash { get; }

        /// <summary>
        /// Extra result files.
        /// </summary>
        List<IResultFile> ExtraFiles { get; }
    }
}
