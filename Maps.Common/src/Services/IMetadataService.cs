using System.IO;

namespace Maps.Common.Services.Metadata.Interfaces
{
    /// <summary>
    /// The host's image metadata service.
    /// </summary>
    public interface IMetadataService
    {
        /// <summary>
        /// The metadata stored in an image file, read as the given type; null when the image has none.
        /// </summary>
        T GetImageMetadata<T>(Stream imageStream) where T : class;
    }
}
