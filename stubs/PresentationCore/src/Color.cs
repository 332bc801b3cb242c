// Stands in for System.Windows.Media.Color from WPF's PresentationCore, which Mono does not have:
// the members Welteren.Csv's mineral-variety import uses (FromRgb and the channel values) and the
// Mineralogy element colours (FromArgb), and its text form "#AARRGGBB" that 068 stores for a new category.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return new Color { A = 255, R = r, G = g, B = b };
        }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public override string ToString()
        {
            return $"#{A:X2}{R:X2}{G:X2}{B:X2}";
        }
    }
}
