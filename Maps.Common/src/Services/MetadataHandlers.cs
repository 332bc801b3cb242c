using System;
using System.Collections.Generic;

namespace Maps.Common.Services.Metadata.Interfaces
{
    /// <summary>
    /// Copies a plug-in's metadata from one image file to another, adjusted to the new image.
    /// </summary>
    public interface IImageMetadataHandler
    {
        bool CanServe(Type metadataType);

        /// <summary>
        /// Writes the source image's metadata into the target image with the target's size, physical
        /// pixel size and stage position; false when the source has none.
        /// </summary>
        bool CopyImageMetadataWithParameters(string sourceImageFilePath, string targetImageFilePath, System.Drawing.Size targetImageSize,
            System.Windows.Point targetPhysicalPixelSize, System.Windows.Point stagePositionInMeters, string additionalMapsMetadata);
    }

    /// <summary>
    /// Keeps a plug-in's metadata of layers.
    /// </summary>
    public interface ILayerMetadataProvider
    {
        bool CanServe(Type metadataType);

        void StoreAllLayerMetadata(Guid sourceLayerGuid, Guid targetLayerGuid, int? sourcePlane = default, int? sourceChannel = default);

        bool CheckMetadata(Guid layerGuid);

        IEnumerable<KeyValuePair<string, string>> GetAllLayerMetadata(Guid layerGuid);

        T GetMetadata<T>(Guid layerGuid) where T : class;

        void SetMetadata<T>(Guid layerGuid, T metaData) where T : class;
    }
}
