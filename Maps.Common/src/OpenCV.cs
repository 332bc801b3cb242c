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

        /// <summary>Writes the image in the stream to a temporary file and returns its path.</summary>
        string OpenImageFromStream(System.IO.Stream stream);

        /// <summary>
        /// Maps every pixel of a 16-bit grey image through <paramref name="adjust"/> and saves the
        /// result (over the source when no save location is given).
        /// </summary>
        void Adjust16bitImage(string sourceImagePath, Func<ushort, ushort> adjust, string imageSaveLocation);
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

        public string OpenImageFromStream(System.IO.Stream stream)
        {
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".tif");
            using (var file = System.IO.File.Create(path))
            {
                stream.CopyTo(file);
            }
            return path;
        }

        public void Adjust16bitImage(string sourceImagePath, Func<ushort, ushort> adjust, string imageSaveLocation)
        {
            var lookup = new ushort[ushort.MaxValue + 1];
            for (var i = 0; i <= ushort.MaxValue; i++)
            {
                lookup[i] = adjust((ushort)i);
            }

            using (var image = Cv2.ImRead(sourceImagePath, ImreadModes.Unchanged))
            using (var image16 = new Mat())
            {
                if (image.Channels() > 1)
                {
                    Cv2.CvtColor(image, image, ColorConversionCodes.BGR2GRAY);
                }
                // An 8-bit image is spread over the 16-bit range first.
                image.ConvertTo(image16, MatType.CV_16U, image.Depth() == MatType.CV_16U ? 1 : 257);

                var indexer = image16.GetGenericIndexer<ushort>();
                for (var y = 0; y < image16.Rows; y++)
                {
                    for (var x = 0; x < image16.Cols; x++)
                    {
                        indexer[y, x] = lookup[indexer[y, x]];
                    }
                }
                Cv2.ImWrite(string.IsNullOrEmpty(imageSaveLocation) ? sourceImagePath : imageSaveLocation, image16);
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
