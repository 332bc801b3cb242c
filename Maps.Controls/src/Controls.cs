/*
 * Adds two host control types with no members of their own and two WPF binding converters: one
 * turns a bool into Visible or Collapsed, the other negates a bool both ways.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Maps.Controls
{
    /// <summary>The host's button; its text comes from the translation of its x:Uid.</summary>
    public class MapsButton : Button
    {
    }
}

namespace Maps.Controls.CustomLabels
{
    /// <summary>The host's text label; its text comes from the translation of its x:Uid.</summary>
    public class MapsTextLabel : Label
    {
    }
}

namespace Maps.Controls.Converters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, false and any value that is not a bool all give Collapsed, so the element also
            // gives up its layout space.
            return value is bool visible && visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to true; Hidden and Collapsed both give false.
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }

    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both directions apply the same negation, so a round trip returns the bound value:
            // true gives false and back true, while null or a non-bool gives true.
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
