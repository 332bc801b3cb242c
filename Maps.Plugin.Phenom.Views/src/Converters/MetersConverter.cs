/*
 * Shows a length held in meters as millimeters, micrometers or nanometers, and reads typed text
 * with an optional SI suffix back into meters. When the text has no unit, the binding's converter
 * parameter names it. Micrometers are used when neither gives one.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace Maps.Plugin.Phenom.Views.Converters
{
    /// <summary>
    /// Converts string based on user input, supports SI units, returns double in meters.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class MetersConverter : IValueConverter
    {
    
        /// <summary>
        /// Matches a number with a leading or trailing dot, then optional whitespace and a
        /// case-insensitive m, cm, mm, µm, um or nm.
        /// </summary>
        private static Regex lengthRegex = new Regex(@"^(\d*\.?\d+|\d+\.?\d*)\s*(m|cm|mm|µm|um|nm)?$", RegexOptions.IgnoreCase);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                double d = (double)value;
                // NaN is tested first because it fails both range comparisons below and would
                // otherwise fall through to the micrometer branch.
                if(double.IsNaN(d))
                {
                    return "";
                }

                else if (d > 0.001)
                {
                    // Only values strictly above one millimeter land here: 0.0025 shows "2.5 mm",
                    // while exactly 0.001 falls through to "1000 µm".
                    return string.Format("{0:0.##} mm",d * 1000);                   
                }

                else if(d<0.0000001)
                {
                    // Covers everything below 100 nm, including zero and negative values: 5e-8
                    // shows "50 nm".
                    return string.Format("{0:0.##} nm", d * 1000000000);
                }
                else
                {
                   
                    return string.Format("{0:0.##} µm", d * 1000000);
                }
            }
            else
                return "";
        }

        // this converts from string back to the value
        public object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            var str = value as string;
            // Commas become dots and parsing uses the invariant culture, so "12,5" and "12.5" read
            // alike.
            str = str.Trim().Replace(',', '.');
            if (lengthRegex.IsMatch(str))
            {
                // The capture groups put the number at index 1 and any unit at index 2 of the
                // split result.
                string[] levels = lengthRegex.Split(str);
                
                double numValue;
                if (levels.Length > 1 && double.TryParse(levels[1], NumberStyles.Float, CultureInfo.InvariantCulture, out numValue))
                {
                    double unit;
                    string u = null;
                    if(levels.Length > 2)
                    {
                        u = levels[2].ToLower();
                    }
                    // The converter parameter is consulted only when the text carries no unit. For
                    // example, "12.5" with parameter "mm" gives 0.0125 m.
                    if (string.IsNullOrEmpty(u))
                    {
                        u = parameter as string;
                    }

                    switch (u?.ToLower())
                    {
                        case "m":
                            unit = 1;
                            break;
                        case "cm":
                            unit = 0.01;
                            break;
                        case "mm":
                            unit = 0.001;
                            break;
                        case "um":
                        case "µm":
                        // When neither the text nor the parameter gives a unit, micrometers are
                        // assumed, so "3" alone gives 0.000003 m.
                        case "":
                        case null:
                            unit = 0.000001;
                            break;
                        case "nm":
                            unit = 0.000000001;
                            break;
                        default:
                            // Any other unit string, such as one supplied through the parameter,
                            // throws ArgumentException instead of returning NaN.
                            throw new ArgumentException("Unknown unit " + u);
                    }
                    return numValue*unit;
                }
            }

            // Text that does not match the pattern, or whose number fails to parse, yields NaN.
            return double.NaN;
        }

    }
}
