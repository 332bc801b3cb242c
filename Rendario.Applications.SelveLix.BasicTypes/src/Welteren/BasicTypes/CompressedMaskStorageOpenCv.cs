/*
 * Compressed mask storage whose size check accepts a range between MaskSize and an upper bound
 * from EmguOpenCvConstants, instead of an exact match. Everything else is inherited.
 */
using System;
using System.Drawing;
using Welteren.Utils.Common;
using Welteren.Utils.Common.EmguOpenCv;

namespace Welteren.BasicTypes
{
    public sealed class CompressedMaskStorageOpenCv : CompressedMaskStorage
    {
        public CompressedMaskStorageOpenCv(int height, int width) : base(height, width)
        {
            
        }

        public CompressedMaskStorageOpenCv(int height, int width, byte[,,] mask) : base(height, width, mask)
        {
            
        }

        public CompressedMaskStorageOpenCv(byte[,,] mask) : base(mask)
        {
           
        }


        /// <summary>
        /// MaskSize is the minimum for each dimension. The maximum is the size that
        /// GetImageSizeByteFromSize derives from the incoming mask's own width and height. Each
        /// dimension is checked on its own.
        /// </summary>
        protected override void ThrowIfMaskIsWrongSize(int height, int width)
        {
            Size maxSizeMask = EmguOpenCvConstants.GetImageSizeByteFromSize(new Size(width, height));
            Size preferedMaskSize = MaskSize;
            if (height < preferedMaskSize.Height || height > maxSizeMask.Height)
                throw new ArgumentOutOfRangeException($"The height of the mask {height} is not in range of allowed OpenCV mask size ({preferedMaskSize.Height} - {maxSizeMask.Height}");
            if (width < preferedMaskSize.Width || width > maxSizeMask.Width)
                throw new ArgumentOutOfRangeException($"The width of the mask {width} is not in range of allowed OpenCV mask size ({preferedMaskSize.Width} - {maxSizeMask.Width}");
        }
    }
}
