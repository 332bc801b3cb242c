/*
 * Quantities that carry their own unit. LinearUnit scales lengths to and from meters, and Length,
 * PointLength and SizeLength convert through it. Angle is stored in radians, and Dwell is stored
 * in seconds whatever unit it was given in. Converting between two units is one multiply by the
 * source unit's MetersPerUnit and one divide by the target unit's.
 */
using System.Runtime.Serialization;

namespace Rendario.Types
{
    /// <summary>
    /// A unit of length, given by how many meters one unit is.
    /// </summary>
    [DataContract]
    public sealed class LinearUnit
    {
        /// <summary>
        /// MetersPerUnit is the size of one unit in meters: Millimeters.ToMeters(250) is 250 * 1e-3
        /// = 0.25.
        /// </summary>
        public static readonly LinearUnit Meters = new LinearUnit("m", 1);
        public static readonly LinearUnit Millimeters = new LinearUnit("mm", 1e-3);
        public static readonly LinearUnit Micrometers = new LinearUnit("um", 1e-6);
        public static readonly LinearUnit Nanometers = new LinearUnit("nm", 1e-9);

        public LinearUnit(string symbol, double meters)
        {
            Symbol = symbol;
            MetersPerUnit = meters;
        }

        /// <summary>
        /// DataContractSerializer sets these through the private setters and does not run the
        /// constructor when it reads an object back.
        /// </summary>
        [DataMember]
        public string Symbol { get; private set; }

        [DataMember]
        public double MetersPerUnit { get; private set; }

        public double ToMeters(double value) => value * MetersPerUnit;

        /// <summary>
        /// Divides by MetersPerUnit, so Micrometers.FromMeters(0.25) is 250000. A unit made with 0
        /// meters per unit gives infinity here, or NaN when the input is also 0.
        /// </summary>
        public double FromMeters(double meters) => meters / MetersPerUnit;

        public override string ToString() => Symbol;
    }

    /// <summary>
    /// A point of plain numbers, in whatever unit its owner keeps.
    /// </summary>
    [DataContract]
    public struct PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double Y { get; set; }

        public override string ToString() => "(" + X + ", " + Y + ")";
    }

    /// <summary>
    /// A point with a unit of length; sums are taken in the unit of the left operand.
    /// </summary>
    public class PointLength
    {
        public PointLength(double x, double y, LinearUnit unit)
        {
            X = x;
            Y = y;
            Unit = unit;
        }

        public double X { get; }

        public double Y { get; }

        public LinearUnit Unit { get; }

        public double XMeters => Unit.ToMeters(X);

        public double YMeters => Unit.ToMeters(Y);

        public static PointLength operator +(PointLength a, PointLength b)
        {
            // b is converted into a's unit through meters, and the result keeps a's unit. For (1,
            // 2) millimeters + (3, 4) micrometers, b.XMeters is 3e-6 and FromMeters turns it into
            // 0.003 mm, so X is about 1.003 and Y about 2.004 in millimeters. Swapping the
            // operands gives the same point in micrometers, about (1003, 2004).
            return new PointLength(a.X + a.Unit.FromMeters(b.XMeters), a.Y + a.Unit.FromMeters(b.YMeters), a.Unit);
        }
    }

    /// <summary>
    /// A width and height with a unit of length.
    /// </summary>
    public struct SizeLength
    {
        /// <summary>
        /// A default SizeLength has a null Unit, so WidthMeters and HeightMeters need a value built
        /// with this constructor.
        /// </summary>
        public SizeLength(double width, double height, LinearUnit unit)
        {
            Width = width;
            Height = height;
            Unit = unit;
        }

        public double Width { get; }

        public double Height { get; }

        public LinearUnit Unit { get; }

        public double WidthMeters => Unit.ToMeters(Width);

        public double HeightMeters => Unit.ToMeters(Height);
    }

    /// <summary>
    /// An angle, kept in radians.
    /// </summary>
    [DataContract]
    public class Angle
    {
        public Angle(double radians)
        {
            Radians = radians;
        }

        [DataMember]
        public double Radians { get; private set; }

        /// <summary>
        /// Degrees are computed on each read; a Radians value of Math.PI / 2 gives 90.
        /// </summary>
        public double Degrees => Radians * 180 / System.Math.PI;

        public static Angle FromDegrees(double degrees) => new Angle(degrees * System.Math.PI / 180);
    }

    public enum TimeUnit
    {
        Seconds,
        MilliSeconds,
        MicroSeconds,
        NanoSeconds
    }

    /// <summary>
    /// The time the beam dwells on one pixel.
    /// </summary>
    [DataContract]
    public struct Dwell
    {
        public static readonly Dwell Zero = new Dwell(0, TimeUnit.Seconds);

        /// <summary>
        /// Only Seconds is stored, and the unit just picks the factor: Dwell(250, NanoSeconds)
        /// keeps 2.5e-7 s. The default branch covers Seconds and also any value outside the enum,
        /// which is taken as seconds.
        /// </summary>
        public Dwell(double value, TimeUnit unit)
        {
            switch (unit)
            {
                case TimeUnit.MilliSeconds: Seconds = value * 1e-3; break;
                case TimeUnit.MicroSeconds: Seconds = value * 1e-6; break;
                case TimeUnit.NanoSeconds: Seconds = value * 1e-9; break;
                default: Seconds = value; break;
            }
        }

        [DataMember]
        public double Seconds { get; private set; }

        public double MicroSeconds => Seconds * 1e6;

        public double GetValue(TimeUnit unit)
        {
            switch (unit)
            {
                case TimeUnit.MilliSeconds: return Seconds * 1e3;
                case TimeUnit.MicroSeconds: return Seconds * 1e6;
                case TimeUnit.NanoSeconds: return Seconds * 1e9;
                default: return Seconds;
            }
        }

        /// <summary>
        /// Always shown in microseconds, with the number formatted in the current culture.
        /// </summary>
        public override string ToString() => MicroSeconds + " us";
    }
}

namespace Rendario.Types
{
    /// <summary>
    /// A length with its unit.
    /// </summary>
    [DataContract]
    public class Length
    {
        public static readonly Length Zero = new Length(0, LinearUnit.Meters);

        /// <summary>No length given.</summary>
        public static readonly Length Empty = new Length(double.NaN, LinearUnit.Meters);

        public Length(double value, LinearUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        [DataMember]
        public double Value { get; private set; }

        [DataMember]
        public LinearUnit Unit { get; private set; }

        /// <summary>
        /// Converts through meters: Length(2, Millimeters).GetValue(Micrometers) is 2 * 1e-3 / 1e-6
        /// = 2000. Empty stays NaN in any unit.
        /// </summary>
        public double GetValue(LinearUnit unit) => unit.FromMeters(Unit.ToMeters(Value));

        public override string ToString() => Value + " " + Unit;
    }
}
