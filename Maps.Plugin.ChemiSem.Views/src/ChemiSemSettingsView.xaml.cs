/*
 * Code-behind for the ChemiSem settings view, plus two WPF value converters for its bindings.
 * ScanResolutionConverter shows a ScanResolution as "Width x Height" and parses such text back,
 * giving ScanResolution.Empty for anything it cannot read. TimeConverter shows a time in seconds
 * using the largest of s, ms, µs or ns that fits. It parses text with an optional unit back to
 * seconds, giving NaN when the text does not match.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Views;
using Maps.Common;
using Maps.Plugins.DataTypes;
using System.Text.RegularExpressions;
using Maps.Plugins;
using Maps.Common.Types;

namespace Maps.Plugin.ChemiSem.Views
{
    /// <summary>
    /// Interaction logic for ChemiSemSettingsView.xaml
    /// </summary>
    public partial class ChemiSemSettingsView : UserControl
    {
        public ChemiSemSettingsView()
        {
            InitializeComponent();
        }
    }

    [ValueConversion(typeof(ScanResolution), typeof(string))]
    public class ScanResolutionConverter : IValueConverter
    {
        private const string DimSeparator = "x";
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ScanResolution)
            {
                ScanResolution res = (ScanResolution)value;
                // Empty shows as a blank field rather than as its dimensions.
                if (res != ScanResolution.Empty)
                {
                    // The separator is placed between the two values, e.g. width 1024 and height
                    // 768 give "1024 x 768".
                    return string.Format("{0} {2} {1}", res.Width, res.Height, DimSeparator);
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ScanResolution)
            {
                return (ScanResolution)value;
            }

            try
            {
                string str = value as string;
                if (str != null && !string.IsNullOrEmpty(str))
                {
                    // The numbers may be separated by "x", "X" or ",". Spaces stay inside the
                    // parts, e.g. "1024 x 768" gives "1024 " and " 768", and int.Parse accepts
                    // that surrounding whitespace.
                    string[] dims = str.Split(new[] { DimSeparator, "X", "," }, StringSplitOptions.RemoveEmptyEntries);
                    // Fewer than two parts or non-numeric text throws here, and the empty catch
                    // turns that into ScanResolution.Empty.
                    ScanResolution res = new ScanResolution(int.Parse(dims[0]), int.Parse(dims[1]));
                    if (res != ScanResolution.Empty)
                    {
                        return res;
                    }
                }
            }
            catch
            { }
            return ScanResolution.Empty;
        }

    }


    [ValueConversion(typeof(double), typeof(string))]
    public class TimeConverter : IValueConverter
    {
        /// <summary>
        /// Matches a number that may have a decimal point, then an optional unit after optional
        /// spaces, ignoring case.
        /// </summary>
        private static Regex timeRegex = new Regex(@"^(\d*\.?\d+|\d+\.?\d*)\s*(s|ms|µs|us|ns)?$", RegexOptions.IgnoreCase);

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is double)
            {
                double time = (double)value;
                if (double.IsNaN(time))
                {
                    return "";
                }
                else if (time > 1 || Maps.Common.Types.Decimal.DoubleEqualsWithDelta(time, 1))
                {
                    // Values from 1 upward show in seconds with up to two decimals, e.g. 2.5 gives
                    // "2.5 s". DoubleEqualsWithDelta lets values near 1 count as 1.
                    return String.Format("{0:0.##} s", time);
                }
                else if (time >= 0.001)
                {
                    // e.g. 0.0042 gives 4.2 and "4.2 ms".
                    return String.Format("{0:0.##} ms", time * 1e3);
                }
                else if (time >= 0.000001)
                {
                    return String.Format("{0:0.##} µs", time * 1e6);
                }
                else
                {
                    // Anything below a microsecond, including zero and negatives, falls here, e.g.
                    // 5e-8 gives "50 ns".
                    return String.Format("{0:0.##} ns", time * 1e9);
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str = value as string;
            // Commas become dots so that "1,5 ms" parses under the invariant culture below.
            str = str.Trim().Replace(',', '.');
            if (timeRegex.IsMatch(str))
            {
                // Because the pattern has capture groups, Split puts the captured text into the
                // array. For "1.5 ms" it yields "", "1.5", "ms", "", so index 1 holds the number
                // and index 2 the unit.
                string[] match = timeRegex.Split(str);
                double time;
                if (match.Length > 1 && double.TryParse(match[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out time))
                {
                    double k;
                    string unit = null;
                    if (match.Length > 2)
                    {
                        unit = match[2].ToLower();
                    }
                    if (string.IsNullOrEmpty(unit))
                    {
                        // With no unit in the text, the converter parameter supplies it.
                        unit = parameter as string;
                    }
                    switch (unit?.ToLower())
                    {
                        case "s":
                            k = 1.0;
                            break;
                        case "ms":
                            k = 1e-3;
                            break;
                        case "us":
                            k = 1e-6;
                            break;
                        case "µs":
                            k = 1e-6;
                            break;
                        case "ns":
                            k = 1e-9;
                            break;
                        // With no unit in either the text or the parameter, the value is read as
                        // nanoseconds, so "250" becomes 2.5e-7 s.
                        case null:
                        case "":
                            k = 1e-9;
                            break;
                        default:
                            // Only a parameter can reach this case, because the regex admits only
                            // the listed units in the text.
                            throw new ArgumentException("Unknown unit " + unit);
                    }

                    // e.g. "4.2 ms" gives 4.2 × 1e-3 = 0.0042 s.
                    return time * k;
                }
            }

            return double.NaN;
        }

    }
}
