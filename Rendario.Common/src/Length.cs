using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// A length as text files give it: a number with an optional unit (m, mm, um or µm, nm; none
    /// means meters). Value is in meters.
    /// </summary>
    public struct Length
    {
        private static readonly Regex Pattern = new Regex(@"^\s*([-+]?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?)\s*(m|mm|um|µm|nm)?\s*$");

        public Length(double meters)
        {
            Value = meters;
        }

        public double Value { get; }

        public static bool TryParse(string text, out Length length)
        {
            length = default(Length);
            var match = text == null ? Match.Empty : Pattern.Match(text);
            if (!match.Success)
            {
                return false;
            }
            double value = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (match.Groups[2].Value)
            {
                case "mm": value *= 1e-3; break;
                case "um":
                case "µm": value *= 1e-6; break;
                case "nm": value *= 1e-9; break;
            }
            length = new Length(value);
            return true;
        }

        public override string ToString() => Value.ToString("R", CultureInfo.InvariantCulture) + " m";
    }
}
