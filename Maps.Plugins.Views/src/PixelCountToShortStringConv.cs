/*
 * Formats a count in millions or thousands with at most one decimal, in the binding's culture, and
 * can be used directly in markup because ProvideValue returns the instance itself.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Maps.Plugins.Views
{
    /// <summary>
    /// Writes a pixel count short: 1536 as "1.5k", 2000000 as "2M"; the parameter, if any, follows
    /// it as a unit word.
    /// </summary>
    public class PixelCountToShortStringConv : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;
            double count = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            // Values under 1000 are rounded to whole numbers; 999999 gives "1000k", because
            // 999.999 rounds to 1000 with at most one decimal.
            string text = count >= 1e6 ? (count / 1e6).ToString("0.#", culture) + "M"
                : count >= 1e3 ? (count / 1e3).ToString("0.#", culture) + "k"
                : count.ToString("0", culture);
            return parameter == null ? text : text + " " + parameter;
        }

        /// <summary>
        /// Conversion is one-way; a binding that writes back gets NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
