/*
 * Bridges a Parameter<double> to its display text for WPF bindings and back. Convert shows the
 * parameter's Name, or an empty string for any other value, and ConvertBack parses typed text into
 * a new parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Maps.Plugin.Phenom.ViewModels;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.Views.Converters
{
    /// <summary>
    /// Converts value to string. 
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class BeamSpotSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as Parameter<double>;
            if (str != null)
            {
                return str.Name;
            }
            else
                return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as string;
            double floatValue;
            if (double.TryParse(str, out floatValue))
            {
                // The parsed number and its own ToString text become the new parameter, so "2.5"
                // yields a value of 2.5 named "2.5".
                return new Parameter<double>(floatValue, floatValue.ToString());
            }
            // Text that cannot be parsed, null included, gives NaN named "Invalid" instead of
            // throwing.
            return new Parameter<double>(double.NaN, "Invalid");
        }

    }
}
