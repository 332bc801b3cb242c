/*
 * Shows a ScanResolution as "width x height" and parses such text back. Empty or unreadable input
 * falls back to ScanResolution.Empty, and Empty also displays as an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Views.Converters
{
    /// <summary>
    /// Converts value to string. 
    /// </summary>
    [ValueConversion(typeof(ScanResolution), typeof(string))]
    public class ScanResolutionConverter : IValueConverter
    {
        private const string DimSeparator = "x";
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ScanResolution)
            {
                var res = (ScanResolution) value;
                if (res != ScanResolution.Empty)
                    return $"{res.Width} {DimSeparator} {res.Height}";
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that already is a ScanResolution is returned unchanged.
            if (value is ScanResolution)
            {
                return (ScanResolution)value;
            }
            try
            {
                var str = value as string;
                if (str != null && !String.IsNullOrEmpty(str))
                {
                    // Lowercase x, uppercase X and comma all separate the dimensions, so
                    // "1024X768" and "1024, 768" both give 1024 by 768. Parts beyond the second
                    // are ignored.
                    var parts = str.Split(new string[] { DimSeparator, "X", "," }, StringSplitOptions.RemoveEmptyEntries);
                    var newRes = new ScanResolution(int.Parse(parts[0]), int.Parse(parts[1]));
                    if(newRes != ScanResolution.Empty)
                        return newRes;
                }
            }
            catch
            {
                // ignored
            }

            // Fewer than two parts, or a part that is not an integer, throws inside the try; the
            // exception is swallowed so this fallback applies.
            return ScanResolution.Empty;
        }

    }
}
