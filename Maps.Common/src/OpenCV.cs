using System;
using System.Drawing;
using OpenCvSharp;

namespace Maps.Common.OpenCV
{
    /// <summary>
    /// Image file operations on OpenCV.
    /// </summary>
    public interface IOpenCV
    {
        /// <summary>Writes a float image (values 0..1) as a 16-bit grey image file.</summary>
        void ConvertFloatImageTo16Bit(string targetFilePath, IntPtr data, int width, int height);

        /// <summary>Writes a float image (values 0..1) as an 8-bit grey image file.</summary>
        void ConvertFloatImageTo8Bit(string targetFilePath, IntPtr data, int width, int height);

        /// <summary>Resizes an image file in place.</summary>
        void ResizeImage(string filePath, System.Drawing.Size size);
    }

    public class OpenCV : IOpenCV
    {
        public void ConvertFloatImageTo16Bit(string targetFilePath, IntPtr data, int width, int height)
        {
            ConvertFloatImage(targetFilePath, data, width, height, MatType.CV_16UC1, ushort.MaxValue);
        }

        public void ConvertFloatImageTo8Bit(string targetFilePath, IntPtr data, int width, int height)
        {
            ConvertFloatImage(targetFilePath, data, width, height, MatType.CV_8UC1, byte.MaxValue);
        }

        public void ResizeImage(string filePath, System.Drawing.Size size)
        {
            using (var image = Cv2.ImRead(filePath, ImreadModes.Unchanged))
            using (var resized = new Mat())
            {
                Cv2.Resize(image, resized, new OpenCvSharp.Size(size.Width, size.Height));
                Cv2.ImWrite(filePath, resized);
            }
        }

        private static void ConvertFloatImage(string targetFilePath, IntPtr data, int width, int height, MatType type, double scale)
        {
            using (var source = Mat.FromPixelData(height, width, MatType.CV_32FC1, data))
            using (var target = new Mat())
            {
                source.ConvertTo(target, type, scale);
                Cv2.ImWrite(targetFilePath, target);
            }
        }
    }
}
