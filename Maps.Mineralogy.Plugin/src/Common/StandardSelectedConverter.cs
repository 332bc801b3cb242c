/*
 * WPF multi-binding converter returning true when the standard in values[0] isn't in the
 * collection in values[1]. Both values must have exactly those types in that order, or the casts
 * throw. ConvertBack isn't supported.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;

namespace Maps.Mineralogy.Plugin.Common
{
    public class StandardSelectedConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var standard = (StandardChoice)values[0];
            var collection = (ObservableCollection<StandardChoice>)values[1];

            // Contains uses the default equality of StandardChoice.
            return !collection.Contains(standard);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
