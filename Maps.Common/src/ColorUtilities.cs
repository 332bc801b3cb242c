using System;
using System.Windows.Media;

namespace Maps.Common.Various
{
    /// <summary>
    /// Colour arithmetic for map colouring.
    /// </summary>
    public static class ColorUtilities
    {
        /// <summary>
        /// Scales red, green and blue by the factor, clamped to 0..255; alpha is kept.
        /// </summary>
        public static Color Multiply(Color color, float factor)
        {
            return Color.FromArgb(color.A, Scale(color.R, factor), Scale(color.G, factor), Scale(color.B, factor));
        }

        private static byte Scale(byte value, float factor)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(value * factor)));
        }
    }
}
