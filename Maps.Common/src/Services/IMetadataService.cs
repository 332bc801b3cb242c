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

        /// <summary>
        /// Adds a plug-in's keeper of layer metadata.
        /// </summary>
        void AddProvider(ILayerMetadataProvider provider);

        /// <summary>
        /// Adds a plug-in's handler of metadata in image files.
        /// </summary>
        void AddProvider(IImageMetadataHandler handler);
    }
}
