/*
 * File formats a fractionation recording can be written in; default(OutputFileFormat) is None, the
 * first member.
 */
namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
    public enum OutputFileFormat
    {
        None,
        DM4,
        MRC,
        MRCPacked,
        TIFF,
        TIFF_LZW,
        TIFF_EER
    }
}
