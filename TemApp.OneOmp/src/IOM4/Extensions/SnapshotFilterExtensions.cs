/*
 * Reads image metadata from a snapshot filter and adjusts it in place before returning it. Every
 * imaging detector other than the named camera whose dark-gain correction type is None is
 * rewritten to Unknown. The named camera and non-imaging detectors keep their values.
 */
using Rendario.Common.gen.Metadata;
using Rendario.Imaging.Pipeline;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class SnapshotFilterExtensions
    {
        public static IMetadata GetCOMMetadata(this SnapshotFilter snapshotFilter, string cameraName)
        {
            var metaData = snapshotFilter.GetImageMetadata();

            WorkAroundWrongDarkGainCorrectionType(metaData, cameraName);

            return metaData;
        }

        private static void WorkAroundWrongDarkGainCorrectionType(IMetadata metadata, string cameraName)
        {
            foreach (var detector in metadata.Detectors)
            {
                // Skips three kinds of entry: any entry that is not an imaging detector, the
                // detector whose name equals cameraName, and any detector whose correction type is
                // already something other than None.
                if (!(detector is IImagingDetector imagingDetector) ||
                    imagingDetector.DetectorName == cameraName ||
                    imagingDetector.DarkGainCorrectionType !=
                    ImagingDetector_DarkGainCorrectionType.ImagingDetector_DarkGainCorrectionType_DarkGainCorrectionNone)
                {
                    continue;
                }

                imagingDetector.DarkGainCorrectionType =
                    ImagingDetector_DarkGainCorrectionType.ImagingDetector_DarkGainCorrectionType_Unknown;
            }
        }
    }
}
