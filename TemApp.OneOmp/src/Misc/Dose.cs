using System;
using Rendario.Common.gen.Metadata;
using Rendario.Imaging;

namespace TemApp.OneOmp
{
    /// <summary>
    /// The electron dose of a camera image: the mean pixel value divided by the counts one electron
    /// gives, which the server's metadata names as "Detectors[camera].CountsPerElectron". Without
    /// metadata, an image or that value there is no dose (null).
    /// </summary>
    public static class Dose
    {
        public static double? CalculateForCamera(IMetadata metadata, RawImage image, string cameraName, double exposureTime = 0, bool isGardatraCamera = false)
        {
            var countsPerElectron = metadata?.CustomProperties?.Find($"Detectors[{cameraName}].CountsPerElectron")?.Value;
            if (image == null || countsPerElectron == null) return null;
            var factor = Convert.ToDouble(countsPerElectron, System.Globalization.CultureInfo.InvariantCulture);
            if (factor <= 0) return null;

            var image16 = image;
            RawImageHelper.ConvertTo16BitsIfNeeded(ref image16);
            double sum = 0;
            var count = image16.Descriptor.Width * image16.Descriptor.Height;
            for (var i = 0; i < count; i++) sum += BitConverter.ToUInt16(image16.Data, i * 2);
            return count == 0 ? (double?)null : sum / count / factor;
        }
    }

    /// <summary>
    /// Names the context of a multi-segment STEM detector after the detector and its segments, so
    /// the same detector can feed several outputs.
    /// </summary>
    public static class MultiSegmentUtils
    {
        public static string GenerateContextId(string detectorName, string[] segments) =>
            segments == null || segments.Length == 0 ? detectorName : $"{detectorName}[{string.Join(",", segments)}]";
    }
}
