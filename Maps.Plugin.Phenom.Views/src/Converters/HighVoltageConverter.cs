/*
 * Shows a voltage held in volts as text, switching to kilovolts above 1000. It reads typed text
 * with an optional V or kV suffix back into volts, and returns NaN when the text cannot be read.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace Maps.Plugin.Phenom.Views.Converters
{
    /// <summary>
    /// Converts voltage to string. 
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class HighVoltageConverter : IValueConverter
    {
        /// <summary>
        /// Accepts a plain decimal number, then optional whitespace and a case-insensitive V or kV;
        /// the two groups capture the number and the unit.
        /// </summary>
        static Regex voltageRegex = new Regex(@"^(\d*\.?\d+|\d+\.?\d*)\s*(V|kV)?$", RegexOptions.IgnoreCase);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is double)
            {
                double d = (double)value;
                // Only values strictly above 1000 switch to kV, so 15000 shows "15 kV" while 1000
                // shows "1000 V". NaN fails this test and is caught by the next branch.
                if(d > 1000)
                {
                    return string.Format("{0:0.##} kV",d/1000);
                }
                else if (double.IsNaN(d))
                    return "";
                else
                    return string.Format("{0:0.##} V",d);
            }
            else
                return "";
        }

        // this converts from string back to the value
        public object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return Parse(value as string);
        }

        public double Parse(string stringValue)
        {
            // Commas become dots so both decimal separators work, and the number is then parsed
            // with the invariant culture.
            stringValue = stringValue.Trim().Replace(',', '.');
            if (voltageRegex.IsMatch(stringValue))
            {
                // Because the regex has capture groups, Split puts the captured number at index 1
                // and the unit at index 2. For example, "2,5 kv" gives "2.5" and "kv", which
                // yields 2500 volts.
                string[] levels = voltageRegex.Split(stringValue);

                double numValue;
                if(levels.Length>1 && double.TryParse(levels[1], NumberStyles.Float, CultureInfo.InvariantCulture, out numValue))
                {
                   
                    // With no recognised unit, the value is taken as volts.
                    int unit = 1;
                    if(levels.Length > 2)
                    {
                        switch (levels[2].ToLower())
                        {
                            case "v":
                                unit = 1;
                                break;
                            case "kv":
                                unit = 1000;
                                break;
                        }
                    }
                    return numValue * unit;
                }
            }
            return double.NaN;
        }
    }
}
