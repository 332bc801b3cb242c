// Stands in for WPF's PresentationCore, which Mono does not have: the grey pixel formats the Phenom
// tile layers are set to, white, and the colour reading from "#aarrggbb" / "#rrggbb" text that its
// element colour lists use.
using System.Globalization;

namespace System.Windows.Media
{
    public static class PixelFormats
    {
        public static PixelFormat Gray8 => new PixelFormat(8);

        public static PixelFormat Gray16 => new PixelFormat(16);
    }

    public sealed class ColorConverter
    {
        public static object ConvertFromString(string value)
        {
            var hex = value.Trim().TrimStart('#');
            if (hex.Length == 6)
                hex = "ff" + hex;
            if (hex.Length != 8)
                throw new FormatException("Token is not valid: " + value);
            uint argb = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Color { A = (byte)(argb >> 24), R = (byte)(argb >> 16), G = (byte)(argb >> 8), B = (byte)argb };
        }
    }
}
