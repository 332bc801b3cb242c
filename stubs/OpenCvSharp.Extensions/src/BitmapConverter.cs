// Stands in for OpenCvSharp4.Extensions (BitmapConverter), which the package registry does not serve.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        /// <summary>Copies a bitmap's pixels into a new Mat (8-bit grey, BGR or BGRA by pixel format).</summary>
        public static Mat ToMat(Bitmap bitmap)
        {
            MatType type;
            int bytesPerPixel;
            switch (bitmap.PixelFormat)
            {
                case PixelFormat.Format8bppIndexed: type = MatType.CV_8UC1; bytesPerPixel = 1; break;
                case PixelFormat.Format24bppRgb: type = MatType.CV_8UC3; bytesPerPixel = 3; break;
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppPArgb: type = MatType.CV_8UC4; bytesPerPixel = 4; break;
                default: throw new NotSupportedException($"Pixel format {bitmap.PixelFormat} is not supported.");
            }

            var mat = new Mat(bitmap.Height, bitmap.Width, type);
            var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
            try
            {
                var row = new byte[bitmap.Width * bytesPerPixel];
                for (var y = 0; y < bitmap.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    Marshal.Copy(row, 0, mat.Ptr(y), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return mat;
        }
    }
}
