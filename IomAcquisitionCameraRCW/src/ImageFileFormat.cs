/*
 * Lists image file format codes 0 to 8, with one alias.
 */
namespace IomAcquisitionCameraRCW
{
    public enum ImageFileFormat
    {
        ImageFileFormat_MRC = 0,
        ImageFileFormat_TIFF = 1,
        ImageFileFormat_DM4 = 2,
        ImageFileFormat_MRC_STACKED = 3,
        ImageFileFormat_TIFF_LZW = 4,
        /// <summary>
        /// Same value 0 as ImageFileFormat_MRC, so ToString for 0 may give either name and a switch
        /// cannot list both as cases.
        /// </summary>
        enImageFileFormat_MRC = ImageFileFormat_MRC,
        enImageFileFormat_RawBinary = 5,
        enImageFileFormat_TiffIndividual = 6,
        enImageFileFormat_TiffIndividualWithCompression = 7,
        enImageFileFormat_TiffStacked = 8
    }
}
