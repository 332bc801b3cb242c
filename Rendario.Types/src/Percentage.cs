/*
 * A percentage held as one double with value equality. Equals, GetHashCode and == all compare
 * RawValue, so two separate Percentage(50) objects are equal and hash alike. No range check is
 * made, so values outside 0 to 100 are kept as given.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.Types
{
    /// <summary>
    /// A percentage as a number from 0 to 100 (RawValue); equal when the raw values are equal.
    /// </summary>
    [DataContract]
    public class Percentage : IEquatable<Percentage>
    {
        public static readonly Percentage Zero = new Percentage(0);

        public Percentage(double rawValue)
        {
            RawValue = rawValue;
        }

        [DataMember]
        public double RawValue { get; private set; }

        /// <summary>
        /// double.Equals counts NaN as equal to NaN, so two Percentage(NaN) objects are equal even
        /// though NaN == NaN is false.
        /// </summary>
        public bool Equals(Percentage other) => !ReferenceEquals(other, null) && RawValue.Equals(other.RawValue);

        public override bool Equals(object obj) => Equals(obj as Percentage);

        public override int GetHashCode() => RawValue.GetHashCode();

        public static bool operator ==(Percentage a, Percentage b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);

        public static bool operator !=(Percentage a, Percentage b) => !(a == b);

        public override string ToString() => RawValue + " %";
    }
}
