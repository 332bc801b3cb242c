using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Rendario.Applications.SelveLix.Utils.FileLoading
{
    /// <summary>
    /// Reads an image file into a grey [row, column, 1] byte array. Colour pixels are reduced to
    /// their luminance. Data is a plain managed array, so it stays valid after Dispose.
    /// </summary>
    public sealed class GrayscaleFileLoader : IDisposable
    {
        private readonly Bitmap bitmap;
        private byte[,,] data;

        public GrayscaleFileLoader(string fileName)
        {
            bitmap = new Bitmap(fileName);
            Width = bitmap.Width;
            Height = bitmap.Height;
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>
        /// Read on first access.
        /// </summary>
        public byte[,,] Data => data ?? (data = Load());

        private byte[,,] Load()
        {
            var result = new byte[Height, Width, 1];
            var bits = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var row = new byte[Width * 4];
                for (int y = 0; y < Height; y++)
                {
                    Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                    for (int x = 0; x < Width; x++)
                    {
                        int b = row[x * 4], g = row[x * 4 + 1], r = row[x * 4 + 2];
                        result[y, x, 0] = (byte)((r * 299 + g * 587 + b * 114 + 500) / 1000);
                    }
                }
            }
            finally
            {
                bitmap.UnlockBits(bits);
            }
            return result;
        }

        public void Dispose()
        {
            bitmap.Dispose();
        }
    }
}
