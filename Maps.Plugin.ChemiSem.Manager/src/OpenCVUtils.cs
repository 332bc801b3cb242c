/*
 * Converts grayscale images between 8-bit and 16-bit depth with OpenCV, resizes them, and writes
 * them to files or returns their pixels as bytes. Each method resizes to the requested size with
 * nearest-neighbour interpolation. The file-writing methods log the Mat types each image passed
 * through. Moving between depths multiplies or divides by 256, so a gray level keeps roughly its
 * place in the range.
 */
using OpenCvSharp;
using System.Runtime.InteropServices;
using Maps.Plugins.Services;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class OpenCVUtils : IOpenCVUtils
    {
        private readonly IMixedLoggingService loggingService;

        public OpenCVUtils(IMixedLoggingService loggingService)
        {
            this.loggingService = loggingService;
        }

        /// <summary>
        /// Takes a packed BGR buffer of imageWidth × imageHeight pixels at 3 bytes each. It writes
        /// the full-size 16-bit grayscale version to the first path, and to the second path a
        /// resized copy that is 16-bit or 8-bit as targetIs16Bit chooses.
        /// </summary>
        public void ConvertBgrImageToGrayscaleAndResize(string targetGrayScaleImageFilePath, string targetImagFilePath, byte[] byteValues, int imageWidth, int imageHeight, int targetImageWidth, int targetImageHeight, bool targetIs16Bit)
        {
            using (var bgrImage = new Mat(new Size(imageWidth, imageHeight), MatType.CV_8UC3))
            {
                // Copies byteValues.Length bytes into the Mat's unmanaged data, so the array must
                // hold at most imageWidth * imageHeight * 3 bytes; e.g. 640 × 480 needs 921600.
                Marshal.Copy(byteValues, 0, bgrImage.Data, byteValues.Length);// convert byte array to Mat
                var mat8 = bgrImage.Type();

                using (var gray8 = new Mat())
                using (var gray16 = new Mat())
                using (var final = new Mat())
                {
                    Cv2.CvtColor(bgrImage, gray8, ColorConversionCodes.BGR2GRAY); //convert to grayscale
                    // Scales each 8-bit gray level by 256 into 16 bits, e.g. 200 becomes 51200 and
                    // 255 becomes 65280.
                    gray8.ConvertTo(gray16, MatType.CV_16UC1, 256.0, 0);

                    if (targetIs16Bit)
                    {
                        // Nearest interpolation copies existing pixel values without blending, so
                        // no new gray levels appear in the result.
                        Cv2.Resize(gray16, final, new Size(targetImageWidth, targetImageHeight), 0, 0, InterpolationFlags.Nearest);
                    }
                    else
                    {
                        Cv2.Resize(gray8, final, new Size(targetImageWidth, targetImageHeight), 0, 0, InterpolationFlags.Nearest);
                    }

                    var gray8MatType = gray8.Type();
                    var gray16MatType = gray16.Type();
                    var finalMatType = final.Type();

                    // The grayscale file always gets the unresized 16-bit image, whatever
                    // targetIs16Bit says.
                    Cv2.ImWrite(targetGrayScaleImageFilePath, gray16);//save file
                    Cv2.ImWrite(targetImagFilePath, final);//save file

                    loggingService.LogTrace(GetType(), $"Mat Types: {mat8}, {gray8MatType}, Grayscale = {gray16MatType}, Final = {finalMatType}");
                }
            }
        }

        /// <summary>
        /// Reads the source with its depth and channels unchanged, optionally reduces it to 8-bit,
        /// then resizes and writes it.
        /// </summary>
        public void Convert16GrayscaleImageAndResize(string sourceImageFilePath, string targetImagFilePath, int targetImageWidth, int targetImageHeight, bool targetIs16Bit)
        {
            using (var gray16 = Cv2.ImRead(sourceImageFilePath, ImreadModes.Unchanged))
            {
                var gray8MatType = gray16.Type();
                if (!targetIs16Bit)
                {
                    // Divides by 256 into 8 bits and replaces the Mat's data in place, so 65280
                    // becomes 255 and 51200 becomes 200.
                    gray16.ConvertTo(gray16, MatType.CV_8UC1, 1.0 / 256.0, 0);
                }
                var gray16MatType = gray16.Type();
                using (var final = new Mat())
                {
                    Cv2.Resize(gray16, final, new Size(targetImageWidth, targetImageHeight), 0, 0, InterpolationFlags.Nearest);
                    var finalMatType = final.Type();
                    Cv2.ImWrite(targetImagFilePath, final);

                    loggingService.LogTrace(GetType(), $"Mat Types: {gray8MatType}, {gray16MatType}, Final = {finalMatType}");
                }
            }
        }

        /// <summary>
        /// Applies the linear mapping alpha * value + beta, then optionally reduces the image to
        /// 8-bit, resizes it and writes it.
        /// </summary>
        public void AdjustBrightnessAndContrastAndResize(string sourceImageFilePath, string targetImagFilePath, double alpha, double beta, int targetImageWidth, int targetImageHeight, bool targetIs16Bit)
        {
            using (var src = Cv2.ImRead(sourceImageFilePath, ImreadModes.Unchanged))
            {
                var matType = src.Type();
                // Keeps the source type, so results saturate at its limits: on a 16-bit image,
                // alpha 2 and beta 100 turn 20000 into 40100 and 40000 into 65535.
                src.ConvertTo(src, src.Type(), alpha, beta);
                var alphaBetaConversionMatType = src.Type();
                if (!targetIs16Bit)
                {
                    // Dividing by 256 treats the adjusted image as 16-bit, mapping 40100 to 157
                    // after rounding.
                    src.ConvertTo(src, MatType.CV_8UC1, 1.0 / 256.0, 0);
                }
                var resultMatType = src.Type();

                using (var final = new Mat())
                {
                    Cv2.Resize(src, final, new Size(targetImageWidth, targetImageHeight), 0, 0, InterpolationFlags.Nearest);
                    var finalMatType = final.Type();
                    Cv2.ImWrite(targetImagFilePath, final);

                    loggingService.LogTrace(GetType(), $"Mat Types: {matType}, {alphaBetaConversionMatType}, {resultMatType}, Final = {finalMatType}");
                }
            }
        }

        /// <summary>
        /// Loads the image as single-channel 8-bit, resizes it, and returns its pixels row by row
        /// in a new array.
        /// </summary>
        public byte[] LoadGrayscaleImageAndResize(string imageFilePath, int targetImageWidth, int targetImageHeight)
        {
            using (var mat = Cv2.ImRead(imageFilePath, ImreadModes.Grayscale))
            {
                using (var final = new Mat())
                {
                    Cv2.Resize(mat, final, new Size(targetImageWidth, targetImageHeight), 0, 0, InterpolationFlags.Nearest);
                    // ElemSize is 1 for 8-bit grayscale, so a 4 × 3 target gives a 12-byte buffer.
                    // The copy reads the freshly allocated resize output, which is stored
                    // contiguously.
                    int arraySz = targetImageWidth * targetImageHeight * final.ElemSize();
                    byte[] buffer = new byte[arraySz];
                    Marshal.Copy(final.Data,buffer,0, arraySz);

                    return buffer;
                }
            }
        }
    }
}
