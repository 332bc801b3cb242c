/*
 * Image helpers that convert, adjust and resize images. They either write to target file paths or
 * return grayscale bytes, and targetIs16Bit selects the output bit depth.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IOpenCVUtils
    {
        /// <summary>
        /// Takes raw BGR bytes with their source size and writes both a grayscale file and a target
        /// image file.
        /// </summary>
        void ConvertBgrImageToGrayscaleAndResize(string targetGrayScaleImageFilePath, string targetImagFilePath, byte[] byteValues, int imageWidth, int imageHeight, int targetImageWidth, int targetImageHeight, bool targetIs16Bit);

        void Convert16GrayscaleImageAndResize(string sourceImageFilePath, string targetImagFilePath, int targetImageWidth, int targetImageHeight, bool targetIs16Bit);

        void AdjustBrightnessAndContrastAndResize(string sourceImageFilePath, string targetImagFilePath, double alpha, double beta, int targetImageWidth, int targetImageHeight, bool targetIs16Bit);

        byte[] LoadGrayscaleImageAndResize(string imageFilePath, int targetImageWidth, int targetImageHeight);
    }
}
