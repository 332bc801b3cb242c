/*
 * Converts between numbers and unit-suffixed text for WPF bindings. Convert formats a double with
 * the invariant culture and the subclass's default unit. ConvertBack strips the first matching
 * unit alias and parses the text before it. Input that is not a double, or text that does not
 * parse, falls back to the subclass's DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Maps.Mineralogy.Plugin.Common.Converters
{
    public abstract class SimpleUnitConverter : IValueConverter
    {
        public abstract UnitInfo Unit { get; }
        public abstract double DefaultValue { get; }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double doubleValue)
            {
                // Example: 2.5 with the unit "μm" becomes "2.5 μm".
                return doubleValue.ToString(CultureInfo.InvariantCulture) + " " + Unit.DefaultUnit;
            }

            return DefaultValue.ToString(CultureInfo.InvariantCulture) + " " + Unit.DefaultUnit;
        }


        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string valueString)
            {
                // Aliases are matched against the lower-cased text in list order, and the text is
                // cut at the first one found: "12.5 Microns" becomes "12.5 " and parses as 12.5;
                // NumberStyles.Number also accepts grouping such as "1,000".
                valueString = valueString.ToLower();

                foreach (var alias in Unit.Aliases)
                {
                    int index = valueString.IndexOf(alias);
                    if (index != -1)
                    {
                        valueString = valueString.Substring(0, index);
                        break;
                    }
                }

                valueString = valueString.Trim();

                if (double.TryParse(valueString, NumberStyles.Number, CultureInfo.InvariantCulture,
                    out double result))
                {
                    return result;
                }
            }

            return DefaultValue;
        }
    }

    public readonly struct UnitInfo
    {
        public string DefaultUnit { get; }

        public List<string> Aliases { get; }

        public UnitInfo(string defaultUnit, List<string> aliases)
        {
            DefaultUnit = defaultUnit;
            Aliases = aliases;
        }
    }
}
