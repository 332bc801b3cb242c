using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Maps.Common.Services.Metadata.Interfaces;
using Maps.Common.Utils;
using Maps.LoggingService;
using PhenomWorld.Net;
using SystemInterface.IO;
using BitMiracle.LibTiff.Classic;

using Point = System.Windows.Point;
using Size = System.Drawing.Size;


namespace Maps.Plugin.Phenom.Manager;

/// <summary>
/// Implements handling of Phenom specific metadata. The metadata is saved in a tiff tag (0x877b).
/// </summary>
/// <remarks>
/// In order to provide the correct measures, metadata needs to be adjusted to the current size of an image which might be altered with 
/// e.g. scaling. Therefore the size needs to be handed over to allow a proper calculation of the locations.
/// 
/// To facilitate correct results from MMM, MapsPhenom sets the following items in AcquisitionState:
/// * Position.X and Position.Y to the correct stage position in meters.
/// * PixelSize.Width and PixelSize.Height to the "physical" dimension of a pixel in meters.
/// Other metadata remains intact.
/// 
/// ImageSize can be different each time a new image is added to Maps.
/// </remarks>		
public class PhenomImageMetadataHandler : IImageMetadataHandler
{
    /// <summary>
    /// Tag 34683 (0x877b) holds the Phenom acquisition state as XML.
    /// </summary>
    private const TiffTag PhenomMetadataTag = (TiffTag)RendarioTiffTagExtender.MetadataTag;

    private readonly IFile fileWrap;
    private readonly IMixedLoggingService loggingService;

    #region Constructor(s)

    [SuppressMessage("Style", "IDE0060:Remove unused parameter")]
    public PhenomImageMetadataHandler(IFile fileWrap, IMixedLoggingService loggingService)
    {
        this.fileWrap = fileWrap;
        this.loggingService = loggingService;
    }

    #endregion
    #region Interface implementation

    /// <summary>
    /// Serves only AcquisitionState metadata.
    /// </summary>
    public bool CanServe(Type metadataType) => metadataType == typeof(AcquisitionState);

    /// <inheritdoc />
    public bool CopyImageMetadataWithParameters(string sourceImageFilePath, string targetImageFilePath, Size targetImageSize,
        Point targetPhysicalPixelSize, Point stagePositionInMeters, string additionalMapsMetadata)
    {
        // First we have to read existing metadata.
        var metaData = ReadMetadataFromImage(sourceImageFilePath);

        if (metaData != null)
        {
            // Make sure that the pos is correct.
            // Note that althou Position is defined as XxY in MMM.NET, MMM stores it as YxX internally ("MMM.NET bug").
            metaData.Position = new PointD(stagePositionInMeters.X, stagePositionInMeters.Y);

            // Fill the physical pixel size in meters.
            metaData.PixelSize = new SizeD(targetPhysicalPixelSize.X, targetPhysicalPixelSize.Y);

            SetRendarioTiffTagXml(targetImageFilePath, metaData);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads the tif acquisition state joined with a defined tag value.
    /// </summary>
    /// <remarks>
    /// The common TIFF container allows including multiple tags.
    /// </remarks>
    private AcquisitionState ReadMetadataFromImage(string imageFullPath)
    {
        try
        {
            // A missing file or a read error both give null; errors are only traced.
            if (fileWrap.Exists(imageFullPath))
            {
                return PhenomImageIO.LoadAcquisitionState(imageFullPath);
            }
        }
        catch (Exception e)
        {
            loggingService.LogTrace(typeof(PhenomImageMetadataHandler), $"Could not read metadata from image '{imageFullPath}'",
            e, nameof(ReadMetadataFromImage));
        }

        return null;
    }

    /// <summary>
    /// Sets or updates a Phenom metadata in the current tag of an image tiff container.
    /// </summary>
    /// <remarks>
    /// An existing tag value will be overwritten while other tag properties will be kept.
    /// </remarks>
    private void SetRendarioTiffTagXml(string targetImageFilePath, AcquisitionState metaData)
    {
        try
        {
            // The whole file is copied to memory, edited there by LibTiff and written back over
            // the original.
            using (var memoryStream = new FileStream(targetImageFilePath, FileMode.Open))
            {
                using (new RendarioTiffTagExtender())
                {
                    // Serialize Acquisition state.
                    string metaDataXmlStr = metaData.ToXml();

                    // Create a memory based stream to manage tiff tag value in.
                    var tempMemoryStream = new MemoryStream();

                    // Fill the tiff format stream (for tag definition) with content of the image.
                    memoryStream.CopyTo(tempMemoryStream);
                    // Both streams are rewound: LibTiff reads from the start of the copy, and the
                    // write-back begins at the start of the file.
                    tempMemoryStream.Position = 0;
                    memoryStream.Position = 0;

                    // Append image content and tag properties.
                    using (var tiffFormatedStream = Tiff.ClientOpen("SetRendarioTiffTagXml", "a", tempMemoryStream, new TiffStream()))
                    {
                        if (tiffFormatedStream == null)
                        {
                            loggingService.LogWarning(typeof(PhenomImageMetadataHandler),
                                    "Attempt to append Phenom metadata to image failed because opening it failed.", null, "SetRendarioTiffTagXml");
                            return;
                        }

                        // Always append to the first entry containing the image data, not only at the last entry in the directory.
                        tiffFormatedStream.SetDirectory(0);

                        // Set tag content (the whole acquisition state).
                        tiffFormatedStream.SetField(PhenomMetadataTag, metaDataXmlStr);
                        // Writes the changed directory into the memory stream before it is copied
                        // back.
                        tiffFormatedStream.CheckpointDirectory();

                        tempMemoryStream.Position = 0;

                        tempMemoryStream.CopyTo(memoryStream);
                    }

                    memoryStream.Position = 0;
                }
            }
        }
        catch (Exception e)
        {
            // Any failure is logged and swallowed, so the caller of
            // CopyImageMetadataWithParameters still gets true.
            loggingService.LogError(typeof(PhenomImageMetadataHandler), "Error trying to set Phenom metadata into Tiff image '{}'.", e, nameof(SetRendarioTiffTagXml));
        }
    }

    #endregion
}
