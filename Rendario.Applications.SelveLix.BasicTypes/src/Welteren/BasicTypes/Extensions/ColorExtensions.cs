/*
 * Converts colors between System.Drawing.Color, hex strings and the common color type, and parses
 * a color string given either as a hex value or as a known color name.
 */
using System.Drawing;
using Welteren.Utils.Common;

namespace Welteren.BasicTypes.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Color.FromArgb with three components yields an opaque color, so any alpha parsed from
        /// the hex string is dropped.
        /// </summary>
        public static Color FromHexString(string hex)
        {
            var color = new Welteren.Utils.Common.ColorHelpers.Color(hex);
            return Color.FromArgb(color.R, color.G, color.B);
        }

        public static string ToHexString(this Color color)
        {
            // Alpha is always written as FF, whatever color.A holds; pure red gives "#FFFF0000".
            return $"#FF{color.R:X2}{color.G:X2}{color.B:X2}";
        }

        public static Welteren.Utils.Common.ColorHelpers.Color FromWinformsColorToCommon(this Color c)
        {
            return new Welteren.Utils.Common.ColorHelpers.Color(c.R, c.G, c.B, c.A);
        }

        public static Color ToWinformsColor(this Welteren.Utils.Common.ColorHelpers.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static Welteren.Utils.Common.ColorHelpers.Color GetCommonColor(this string colorString)
        {
            if (string.IsNullOrWhiteSpace(colorString))
            {
                return null;
            }

            if (colorString.StartsWith("#"))
            {
                return new Welteren.Utils.Common.ColorHelpers.Color(colorString);
            }

            // Anything not starting with '#' is looked up by name; Color.FromName gives all-zero
            // ARGB values for a name it does not know.
            return Color.FromName(colorString).FromWinformsColorToCommon();
        }
    }
}
