/*
 * Declares the storage settings for acquired images and gives a plain settable implementation.
 * Path, file name prefix, file format and dose fractionation output format can be given through
 * the four-argument constructor. The compression flag and the four gain and dark reference flags
 * can only be set through their setters.
 */
using Rendario.Applications.Common.Types;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Where and how the frames of a dose-fractionated acquisition are stored.
    /// </summary>
    public interface IImageStorageParameters
    {
        string Path { get; set; }
        string FileNamePrefix { get; set; }
        ImageFileFormat FileFormat { get; set; }
        DoseFractionationOutputFormat DoseFractionationOutputFormat { get; set; }
        bool EnableCompression { get; set; }
        bool StoreGainReferenceImage { get; set; }
        bool StoreDarkReferenceImage { get; set; }
        bool AcquireGainReferenceImage { get; set; }
        bool AcquireDarkReferenceImage { get; set; }
    }

    public class ImageStorageParameters : IImageStorageParameters
    {
        /// <summary>
        /// Leaves Path and FileNamePrefix null, both enums at their zero value and every flag
        /// false. Callers then fill in what they need through the setters.
        /// </summary>
        public ImageStorageParameters()
        {
        }

        /// <summary>
        /// Sets none of the flags, so EnableCompression and the four reference image flags stay
        /// false until they are set.
        /// </summary>
        public ImageStorageParameters(string path, string fileNamePrefix, ImageFileFormat fileFormat, DoseFractionationOutputFormat doseFractionationOutputFormat)
        {
            Path = path;
            FileNamePrefix = fileNamePrefix;
            FileFormat = fileFormat;
            DoseFractionationOutputFormat = doseFractionationOutputFormat;
        }

        public string Path { get; set; }
        public string FileNamePrefix { get; set; }
        public ImageFileFormat FileFormat { get; set; }
        public DoseFractionationOutputFormat DoseFractionationOutputFormat { get; set; }
        public bool EnableCompression { get; set; }
        public bool StoreGainReferenceImage { get; set; }
        public bool StoreDarkReferenceImage { get; set; }
        public bool AcquireGainReferenceImage { get; set; }
        public bool AcquireDarkReferenceImage { get; set; }
    }
}
