using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Rendario.Applications.SelveLix.Utils
{
    /// <summary>
    /// Holds a bitmap's pixels locked for direct access until disposed. Pixels are addressed by
    /// (x, y); 8 bpp bitmaps take one byte (a palette index, read back through the palette),
    /// 24 and 32 bpp bitmaps take blue, green, red (and alpha). Writes outside the bitmap are
    /// skipped. Different pixels may be written from several threads at once.
    /// </summary>
    public sealed unsafe class LockedBitmap : IDisposable
    {
        private readonly Bitmap bitmap;
        private readonly BitmapData bits;
        private readonly int bytesPerPixel;
        private readonly Color[] palette;

        private LockedBitmap(Bitmap bitmap, ImageLockMode mode)
        {
            this.bitmap = bitmap;
            Width = bitmap.Width;
            Height = bitmap.Height;
            bits = bitmap.LockBits(new Rectangle(0, 0, Width, Height), mode, bitmap.PixelFormat);
            bytesPerPixel = Image.GetPixelFormatSize(bitmap.PixelFormat) / 8;
            if (bytesPerPixel == 1)
                palette = bitmap.Palette.Entries;
        }

        public static LockedBitmap CreateReadonly(Bitmap bitmap) => new LockedBitmap(bitmap, ImageLockMode.ReadOnly);

        public static LockedBitmap CreateWriteOnly(Bitmap bitmap) => new LockedBitmap(bitmap, ImageLockMode.WriteOnly);

        public static LockedBitmap CreateReadWrite(Bitmap bitmap) => new LockedBitmap(bitmap, ImageLockMode.ReadWrite);

        public int Width { get; }

        public int Height { get; }

        private byte* Pixel(int x, int y) => (byte*)bits.Scan0 + (long)y * bits.Stride + x * bytesPerPixel;

        private bool Inside(int x, int y) => x >= 0 && y >= 0 && x < Width && y < Height;

        public Color this[int x, int y]
        {
            get => GetPixel(x, y);
            set => SetPixel(x, y, value.R, value.G, value.B, value.A);
        }

        public Color GetPixel(int x, int y)
        {
            var p = Pixel(x, y);
            if (bytesPerPixel == 1)
                return palette != null && p[0] < palette.Length ? palette[p[0]] : Color.FromArgb(p[0], p[0], p[0]);
            return Color.FromArgb(bytesPerPixel == 4 ? p[3] : 255, p[2], p[1], p[0]);
        }

        public void SetPixel(int x, int y, byte red, byte green, byte blue, byte alpha)
        {
            if (!Inside(x, y)) return;
            var p = Pixel(x, y);
            if (bytesPerPixel == 1)
            {
                p[0] = (byte)((red * 299 + green * 587 + blue * 114 + 500) / 1000);
                return;
            }
            p[0] = blue;
            p[1] = green;
            p[2] = red;
            if (bytesPerPixel == 4) p[3] = alpha;
        }

        /// <summary>
        /// A grey level: the index itself in an 8 bpp bitmap, an opaque grey otherwise.
        /// </summary>
        public void SetPixel(int x, int y, byte value)
        {
            if (bytesPerPixel == 1)
            {
                if (Inside(x, y)) Pixel(x, y)[0] = value;
                return;
            }
            SetPixel(x, y, value, value, value, 255);
        }

        public void SetPixel(Point location, Color colour) => SetPixel(location.X, location.Y, colour.R, colour.G, colour.B, colour.A);

        public void SetRegion(Rectangle region, Color colour)
        {
            for (int y = region.Top; y < region.Bottom; y++)
                for (int x = region.Left; x < region.Right; x++)
                    SetPixel(x, y, colour.R, colour.G, colour.B, colour.A);
        }

        /// <summary>
        /// Sets the pixels of region whose mask entry ([row, column, 0], relative to the region)
        /// is non-zero; a null mask covers the whole region.
        /// </summary>
        public void SetRegion(Rectangle region, byte[,,] mask, byte value)
        {
            for (int y = 0; y < region.Height; y++)
                for (int x = 0; x < region.Width; x++)
                    if (mask == null || mask[y, x, 0] > 0)
                        SetPixel(region.Left + x, region.Top + y, value);
        }

        public void Dispose()
        {
            bitmap.UnlockBits(bits);
        }
    }
}
