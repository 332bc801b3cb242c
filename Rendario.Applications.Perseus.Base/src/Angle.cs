/*
 * Holds an angle as radians, converting degrees on the way in and out, with NaN as the Empty
 * marker for an unset angle. Equality and hashing go through double.Equals, so two Empty angles
 * compare equal. The < and > operators are plain double comparisons, so they are false whenever
 * either side is Empty.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Base.Types
{
    /// <summary>
    /// An angle, kept in radians. Empty (NaN) stands for "not set".
    /// </summary>
    [DataContract]
    public struct Angle : IComparable<Angle>, IEquatable<Angle>
    {
        public enum AngleUnit
        {
            Degree,
            Radian
        }

        public static readonly Angle Empty = new Angle(double.NaN, AngleUnit.Radian);

        public Angle(double value, AngleUnit unit)
        {
            // Degrees are scaled by π/180, so 180 becomes π, about 3.1416 radians.
            Radians = unit == AngleUnit.Degree ? value * Math.PI / 180 : value;
        }

        [DataMember]
        public double Radians { get; private set; }

        public double Degrees => Radians * 180 / Math.PI;

        public bool IsEmpty => double.IsNaN(Radians);

        public static Angle FromDegrees(double degrees) => new Angle(degrees, AngleUnit.Degree);

        public static Angle FromRadians(double radians) => new Angle(radians, AngleUnit.Radian);

        public static Angle operator +(Angle a, Angle b) => FromRadians(a.Radians + b.Radians);
        public static Angle operator -(Angle a, Angle b) => FromRadians(a.Radians - b.Radians);
        public static Angle operator -(Angle a) => FromRadians(-a.Radians);
        public static bool operator <(Angle a, Angle b) => a.Radians < b.Radians;
        public static bool operator >(Angle a, Angle b) => a.Radians > b.Radians;
        public static bool operator ==(Angle a, Angle b) => a.Equals(b);
        public static bool operator !=(Angle a, Angle b) => !a.Equals(b);

        /// <summary>
        /// double.CompareTo orders NaN below every number, so Empty angles sort first.
        /// </summary>
        public int CompareTo(Angle other) => Radians.CompareTo(other.Radians);

        public bool Equals(Angle other) => Radians.Equals(other.Radians);

        public override bool Equals(object obj) => obj is Angle other && Equals(other);

        public override int GetHashCode() => Radians.GetHashCode();

        /// <summary>
        /// Formats in degrees with at most three decimals in invariant culture, so FromRadians(π/2)
        /// prints "90 deg"; Empty prints an empty string.
        /// </summary>
        public override string ToString() => IsEmpty ? string.Empty : Degrees.ToString("0.###", CultureInfo.InvariantCulture) + " deg";
    }
}
