using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public class MicronsPerPixel : StronglyTypedDouble<MicronsPerPixel>
    {
        /// <summary>
        /// Rounds to 2 decimals, so resolutions under 0.005 um/pixel print as 0.
        /// </summary>
        public override string ToString()
        {
            return $"{Math.Round(Value, 2)} um/pixel";
        }

        /// <summary>
        /// Converts the pixel count on the left to the physical dimension on the right.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="pixelCount">The pixel count.</param>
        /// <returns></returns>
        public static LengthMicrons operator *(MicronsPerPixel a, Int32 pixelCount)
        {
            return LengthMicrons.Create(a.Value * pixelCount);
        }


        /// <summary>
        /// Converts the pixel count on the right to the physical dimension on the left.  Provides for
        /// interchangablity in multipliation.
        /// </summary>
        /// <param name="pixelCount">The pixel count.</param>
        /// <param name="a">A.</param>
        /// <returns></returns>
        public static LengthMicrons operator *(Int32 pixelCount, MicronsPerPixel a)
        {
            return LengthMicrons.Create(a.Value * pixelCount);
        }

        /// <summary>
        /// Created for compiler reasons only, does not represent a single pixel.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="fractionalPixelCount">The fractional pixel count.</param>
        /// <returns></returns>
        public static LengthMicrons operator *(MicronsPerPixel a, double fractionalPixelCount)
        {
            // These double overloads let scaling by fractional pixel counts resolve without a
            // cast.
            return LengthMicrons.Create(a.Value * fractionalPixelCount);
        }
        public static LengthMicrons operator *(double fractionalPixelCount, MicronsPerPixel a)
        {
            return LengthMicrons.Create(a.Value * fractionalPixelCount);
        }

        /// <summary>
        /// Multiply by which you convert area in square pixels, to microns squared
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static AreaMicronsSquared operator *(MicronsPerPixel a, MicronsPerPixel b)
        {
            // Squaring the resolution gives the area of one pixel. For example, 0.5 um/pixel gives
            // 0.25 um^2, which is multiplied by a pixel count to get an area.
            return AreaMicronsSquared.Create(a.Value*b.Value);
        }

    }
}
