/*
 * Holds a length as a double in metres, converting from and to millimetres, micrometres,
 * nanometres or an external LinearUnit on the way in and out, with NaN as the Empty marker.
 * Arithmetic works on the metre values and returns new Lengths, and dividing two Lengths gives a
 * plain ratio. Equality and hashing use double.Equals, so Empty equals Empty. The ordering
 * operators are plain double comparisons and are false when either side is Empty.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Rendario.Types;

namespace Rendario.Applications.Perseus.Base.Types
{
    /// <summary>
    /// A length, kept in meters. Empty (NaN) stands for "not set".
    /// </summary>
    [DataContract]
    public struct Length : IComparable<Length>, IEquatable<Length>
    {
        /// <summary>
        /// The plural names and m are aliases that share the values of the singular names, so
        /// Factor treats them the same.
        /// </summary>
        public enum LengthUnit
        {
            Meter,
            Millimeter,
            Micrometer,
            Nanometer,
            Meters = Meter,
            Millimeters = Millimeter,
            Micrometers = Micrometer,
            Nanometers = Nanometer,
            m = Meter
        }

        public static readonly Length Empty = new Length(double.NaN, LengthUnit.Meter);
        public static readonly Length Zero = new Length(0, LengthUnit.Meter);

        public Length(double value, LengthUnit unit)
        {
            // For example, 12.5 Micrometer gives 12.5 × 1e-6 = 1.25e-5 metres.
            Meters = value * Factor(unit);
        }

        public Length(double value, LinearUnit unit)
        {
            // The conversion is left entirely to the LinearUnit.
            Meters = unit.ToMeters(value);
        }

        private static double Factor(LengthUnit unit)
        {
            switch (unit)
            {
                case LengthUnit.Millimeter: return 1e-3;
                case LengthUnit.Micrometer: return 1e-6;
                case LengthUnit.Nanometer: return 1e-9;
                // Meter and any value not listed use factor 1.
                default: return 1;
            }
        }

        [DataMember]
        public double Meters { get; private set; }

        public double Millimeters => Meters * 1e3;

        public double Micrometers => Meters * 1e6;

        public double Nanometers => Meters * 1e9;

        public bool IsEmpty => double.IsNaN(Meters);

        /// <summary>
        /// Divides by the same factor used on the way in, so 0.002 m In(Millimeter) is 2.
        /// </summary>
        public double In(LengthUnit unit) => Meters / Factor(unit);

        public double GetValue(LinearUnit unit) => unit.FromMeters(Meters);

        public static Length FromMeters(double meters) => new Length(meters, LengthUnit.Meter);

        public static Length FromMillimeters(double millimeters) => new Length(millimeters, LengthUnit.Millimeter);

        public static Length FromMicrometers(double micrometers) => new Length(micrometers, LengthUnit.Micrometer);

        public static Length FromNanometers(double nanometers) => new Length(nanometers, LengthUnit.Nanometer);

        /// <summary>
        /// Reads a number with an optional unit: "12.5 um", "3mm", "0.002" (meters).
        /// </summary>
        /// <summary>
        /// Reads a number in the given unit; null when the text is no number.
        /// </summary>
        public static bool TryParse(string text, LengthUnit unit, out Length? length)
        {
            // Only a plain number is accepted here and no unit suffix is stripped, so "3mm" fails
            // and length is null.
            length = double.TryParse(text, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? new Length(value, unit) : (Length?)null;
            return length.HasValue;
        }

        public static bool TryParse(string text, out Length length)
        {
            // Empty is set first, so every false return leaves length Empty.
            length = Empty;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            text = text.Trim();
            var unit = LengthUnit.Meter;
            // The order matters because several suffixes end in m: "mm", "nm", "um" and "µm" are
            // tried before "m", so "3mm" reads as 3 mm instead of leaving "3m" that fails to
            // parse. Matching is ordinal and case-sensitive, so "3MM" matches no suffix and fails.
            foreach (var suffix in new[] { ("nm", LengthUnit.Nanometer), ("um", LengthUnit.Micrometer), ("µm", LengthUnit.Micrometer), ("mm", LengthUnit.Millimeter), ("m", LengthUnit.Meter) })
            {
                if (text.EndsWith(suffix.Item1, StringComparison.Ordinal))
                {
                    unit = suffix.Item2;
                    // Whitespace between the number and the unit is allowed: "12.5 um" leaves
                    // "12.5", which gives 1.25e-5 m.
                    text = text.Substring(0, text.Length - suffix.Item1.Length).Trim();
                    break;
                }
            }
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
            {
                return false;
            }
            length = new Length(value, unit);
            return true;
        }

        public static Length operator +(Length a, Length b) => FromMeters(a.Meters + b.Meters);
        public static Length operator -(Length a, Length b) => FromMeters(a.Meters - b.Meters);
        public static Length operator -(Length a) => FromMeters(-a.Meters);
        public static Length operator *(Length a, double factor) => FromMeters(a.Meters * factor);
        public static Length operator *(double factor, Length a) => FromMeters(a.Meters * factor);
        public static Length operator /(Length a, double divisor) => FromMeters(a.Meters / divisor);
        /// <summary>
        /// Dividing by a Length returns a unitless ratio, so 6 µm / 2 µm is 3.
        /// </summary>
        public static double operator /(Length a, Length b) => a.Meters / b.Meters;
        public static bool operator <(Length a, Length b) => a.Meters < b.Meters;
        public static bool operator >(Length a, Length b) => a.Meters > b.Meters;
        public static bool operator <=(Length a, Length b) => a.Meters <= b.Meters;
        public static bool operator >=(Length a, Length b) => a.Meters >= b.Meters;
        public static bool operator ==(Length a, Length b) => a.Equals(b);
        public static bool operator !=(Length a, Length b) => !a.Equals(b);

        public int CompareTo(Length other) => Meters.CompareTo(other.Meters);

        public bool Equals(Length other) => Meters.Equals(other.Meters);

        public override bool Equals(object obj) => obj is Length other && Equals(other);

        public override int GetHashCode() => Meters.GetHashCode();

        /// <summary>
        /// Printed in micrometres with at most three decimals, so 1e-9 m prints "0.001 um".
        /// </summary>
        public override string ToString() => IsEmpty ? string.Empty : Micrometers.ToString("0.###", CultureInfo.InvariantCulture) + " um";
    }

}
