using System;
using System.Drawing;
using Welteren.Utils.Common.ArrayHelpers;

// ReSharper disable InconsistentNaming

namespace Welteren.Utils.Common.EmguOpenCv
{
    public static class EmguOpenCvConstants
    {
        public const int WidthStride = 4;
        public const int HeightStride = 1;
        public const int MaxStride = 4; // largest of either. Must be power of 2

        /// <summary>
        /// Given a size, enlarge it as necessary so that the size is a multiple of 4 (w) and 1 (h) which is necessary for the GrabCut algo in EmguCV to work
        /// </summary>
        public static void GetImageSizeByte(ref int width, ref int height)
        {
            // HeightStride is 1, so this branch never runs.
            if (height%HeightStride != 0)
            {
                height = 1 + height/HeightStride;
            }
            // Rounds the width up to the next multiple of 4, for example 10 becomes 12. Widths
            // that are already multiples of 4 stay the same.
            if (width%WidthStride != 0)
            {
                width = (1 + width/WidthStride)*WidthStride;
            }
        }

        /// <summary>
        /// Given a rect, enlarge it as necessary so that the size is a multiple of 4 which is necessary for the entire framework to work
        /// </summary>
        public static Size GetImageSizeByteFromBounds(Rectangle r)
        {
            var h = r.Height;
            var w = r.Width;

            GetImageSizeByte(ref w, ref h);

            return new Size(w, h);
        }

        /// <summary>
        /// Given a size, enlarge it as necessary so that the size is a multiple of 4 which is necessary for the entire framework to work
        /// </summary>
        public static Size GetImageSizeByteFromSize(Size s)
        {
            var h = s.Height;
            var w = s.Width;
            GetImageSizeByte(ref w, ref h);
            return new Size(w, h);
        }

        /// <summary>
        /// Copies a single-band array into a zeroed array of the padded size, but only when the
        /// padding on each side is within the allowed delta. Otherwise it returns the input
        /// unchanged.
        /// </summary>
        public static T[,,] ExtendArraySizeForEmguSize<T>(this T[,,] originalArray, Size arraySize, int allowedSizeDeltaForFixing = MaxStride)
        {
            var extendedArray = originalArray;
            ArrayExtensions.DimensionsAsWidthHeightBands(originalArray, out var width, out var height, out var numBands);

            if (numBands != 1)
            {
                throw new NotImplementedException();
            }
            var emguSize = GetImageSizeByteFromSize(arraySize);

            // A target size smaller than the data would drop pixels, so the input is returned as
            // it is.
            if (arraySize.Width < width || arraySize.Height < height)
            {
                return originalArray;
            }
            if (emguSize.Width - width <= allowedSizeDeltaForFixing && emguSize.Height - height <= allowedSizeDeltaForFixing)
            {
                // The array is indexed [row, column, band], that is, height first.
                extendedArray = new T[emguSize.Height, emguSize.Width, 1];

                for (var i = 0; i < width; i++)
                {
                    for (var j = 0; j < height; j++)
                    {
                        extendedArray[j, i, 0] = originalArray[j, i, 0];
                    }
                }
            }

            return extendedArray;
        }
    }
}
