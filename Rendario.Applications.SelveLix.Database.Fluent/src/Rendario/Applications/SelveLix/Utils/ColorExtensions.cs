using System;
using System.Drawing;

namespace Rendario.Applications.SelveLix.Utils
{
    /// <summary>
    /// Colour helpers the migrations use: hex text as Welteren.BasicTypes writes and reads it, and
    /// colours made from hue, saturation and brightness in the sense of Color.GetHue,
    /// GetSaturation and GetBrightness (brightness 0 is black, 1 is white).
    /// </summary>
    public static class ColorExtensions
    {
        public static string ToHexString(this Color color) => Welteren.BasicTypes.Extensions.ColorExtensions.ToHexString(color);

        public static Color FromHexString(this string hex) => Welteren.BasicTypes.Extensions.ColorExtensions.FromHexString(hex);

        /// <summary>Hue in degrees, saturation and brightness from 0 to 1.</summary>
        public static Color ColorFromAhsb(float hue, float saturation, float brightness, int alpha)
        {
            var chroma = (1 - Math.Abs(2 * brightness - 1)) * saturation;
            var sector = (hue % 360) / 60f;
            var second = chroma * (1 - Math.Abs(sector % 2 - 1));
            float r = 0, g = 0, b = 0;
            switch ((int)sector)
            {
                case 0: r = chroma; g = second; break;
                case 1: r = second; g = chroma; break;
                case 2: g = chroma; b = second; break;
                case 3: g = second; b = chroma; break;
                case 4: r = second; b = chroma; break;
                default: r = chroma; b = second; break;
            }
            var m = brightness - chroma / 2;
            return Color.FromArgb(alpha, ToByte(r + m), ToByte(g + m), ToByte(b + m));
        }

        private static int ToByte(float value) => (int)Math.Round(Math.Max(0, Math.Min(1, value)) * 255);
    }
}
