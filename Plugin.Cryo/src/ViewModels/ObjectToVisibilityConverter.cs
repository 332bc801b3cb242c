/*
 * Converts any bound value to a Visibility that is Visible when the value is non-null. The
 * parameter "Invert" flips that test, and "Hide" makes the non-visible state Hidden instead of
 * Collapsed. Only one parameter can be given, so an inverted result that is not visible collapses.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Plugin.Cryo.ViewModels
{
    public class ObjectToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var shouldBePositive = value != null;
            if(parameter != null && parameter.Equals("Invert"))
                shouldBePositive = !shouldBePositive;

            var defaultVisibility = Visibility.Collapsed;
            if(parameter != null && parameter.Equals("Hide"))
                defaultVisibility = Visibility.Hidden;

            return shouldBePositive ? Visibility.Visible : defaultVisibility;
        }

        /// <summary>
        /// Conversion is one-way; binding back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
