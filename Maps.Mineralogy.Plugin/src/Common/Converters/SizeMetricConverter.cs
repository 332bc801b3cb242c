/*
 * One-way WPF converter that turns a SizeMetric value into a human-readable display label.
 */
using Maps.Mineralogy.Plugin.Common.Enums;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Maps.Mineralogy.Plugin.Common.Converters
{
    public class SizeMetricConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // None, any value without a case below, and any input that is not a SizeMetric all
            // produce an empty string.
            if (value is SizeMetric sizeMetricValue)
            {
                switch(sizeMetricValue)
                {
                    case SizeMetric.None:
                        return string.Empty;
                    case SizeMetric.PixelArea:
                        return "Pixel Area";
                    case SizeMetric.EquivalentCircleDiameter:
                        return "Equivalent Circle Diameter";
                    case SizeMetric.EquivalentEllipseDiameter:
                        return "Equivalent Ellipse Diameter";
                    case SizeMetric.LongAxis:
                        return "Long Axis";
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Labels cannot be turned back into values, so bindings using this converter must not
            // write back to their source.
            throw new NotSupportedException();
        }
    }
}
