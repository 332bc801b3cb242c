/*
 * A pixel buffer that can be given its width, height, stride and leading offset, backed by an
 * array shaped [height, stride, 1].
 */
namespace ClassifiedResult.Types
{
    using System;

    public sealed class PixelData<T> : PixelDataBase<T> where T : struct
    {
        /// <summary>
        /// The array is sized only from stride and height.
        /// </summary>
        private static T[,,] CreateArray(int scanlineStride, int height, int topleftPixelOffset)
        {
            return new T[height, scanlineStride, 1];
        }

        /// <summary>
        /// When called through this constructor, the array check below always passes, because the
        /// array is built to exactly stride × height elements.
        /// </summary>
        public PixelData(int width, int height, int scanlineStride, int topleftPixelOffset)
            : this(width, height, scanlineStride, topleftPixelOffset, CreateArray(scanlineStride, height, topleftPixelOffset))
        {
        }

        private PixelData(int width, int height, int scanlineStride, int topleftPixelOffset, T[,,] pixels)
            : base(width, height, scanlineStride, topleftPixelOffset)
        {
            // Height already holds its value here, because the base constructor runs before this
            // body. For example, stride 10, height 5 and offset 0 need at least 50 elements. A
            // null array is let through.
            if (pixels != null && pixels.Length < (scanlineStride * Height) + topleftPixelOffset)
            {
                throw new ArgumentException($"The pixel array is too short - needs to be {(scanlineStride * Height) + topleftPixelOffset} elements at least, but you supplied {pixels.Length}");
            }

            Pixels = pixels;
        }

        public override T[,,] Pixels { get; protected set; }
    }
}
