/*
 * Bridges a Parameter<int> frame count to its display text and back. Convert shows the parameter's
 * Name, or an empty string for any other value, and ConvertBack parses typed text.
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
    [ValueConversion(typeof(int), typeof(string))]
    public class FramesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as Parameter<int>;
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
            int intValue;
            if (int.TryParse(str, out intValue))
            {
                // "8" becomes a parameter with value 8 named "8".
                return new Parameter<int>(intValue, intValue.ToString());
            }
            // Text that is not an integer, null included, yields -1 named "Invalid" instead of
            // throwing.
            return new Parameter<int>(-1, "Invalid");
        }

    }
}
