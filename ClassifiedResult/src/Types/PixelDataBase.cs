/*
 * The base for pixel buffers. It checks the layout numbers once at construction and exposes (x, y)
 * access over a row-first [y, x, 0] array that subclasses supply.
 */
namespace ClassifiedResult.Types
{
    using System;
    using Rendario.Applications.SelveLix.BasicTypes.Classification;

    public abstract class PixelDataBase<T> : IContiguousPixelData<T> where T : struct
    {
        public abstract T[,,] Pixels { get; protected set; }

        protected PixelDataBase(int width, int height, int scanlineStride, int topleftPixelOffset)
        {
            // Zero width or height is allowed, but negative values are not. The stride must be at
            // least the width, so every row fits within one stride.
            if (width < 0 || height < 0)
            {
                throw new ArgumentOutOfRangeException("Width and Height must be 0 or greater");
            }
            if (scanlineStride < width)
            {
                throw new ArgumentOutOfRangeException("Scan line stride must be width or greater");
            }
            if (topleftPixelOffset < 0)
            {
                throw new ArgumentOutOfRangeException("Top left pixel offset must be 0 or greater");
            }
            Width = width;
            Height = height;
            ScanlineStride = scanlineStride;
            TopLeftPixelOffset = topleftPixelOffset;
        }

        public int Width { get; protected set; }

        public int Height { get; protected set; }

        public int ScanlineStride { get; protected set; }

        public int TopLeftPixelOffset { get; protected set; }

        public T this[int x, int y]
        {
            get => Pixels[y, x, 0];
            set => Pixels[y, x, 0] = value;
        }

        /// <summary>
        /// The base version does nothing, and subclasses can override it to release resources.
        /// Dispose passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
