using System.Drawing;

namespace MLWS.Interfaces
{
    /// <summary>
    /// An inference result that may carry a segmentation and a key-point image. The server sends them
    /// as base64; the client decodes them into the Image properties for the models that return images.
    /// </summary>
    public interface IImageData
    {
        string SegmentationImageBase64 { get; set; }

        Image SegmentationImage { get; set; }

        string KeyPointImageBase64 { get; set; }

        Image KeyPointImage { get; set; }
    }
}
