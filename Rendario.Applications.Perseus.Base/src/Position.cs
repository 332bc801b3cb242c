/*
 * Describes stage positions whose axes may each be unset (null), built from Length and Angle
 * values or from raw metres and radians. Alongside sit a field-of-view rectangle, a generic
 * min/max pair and a one-value EventArgs. Position equality compares the six nullable axes
 * pairwise, so an unset axis equals only another unset axis. An axis set to Length.Empty or
 * Angle.Empty still counts as set, including for IsEmpty.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Base.Types
{
    /// <summary>
    /// A stage position; an axis left null is not set. AT and BT are the alpha and beta tilts.
    /// </summary>
    [DataContract]
    public struct Position : IEquatable<Position>
    {
        public Position(Length? x, Length? y, Length? z = null, Angle? r = null, Angle? at = null, Angle? bt = null)
        {
            X = x;
            Y = y;
            Z = z;
            R = r;
            AT = at;
            BT = bt;
        }

        /// <summary>
        /// All six axes become set, and none is left null.
        /// </summary>
        public Position(double x, double y, double z, double r, double at, double bt)
            : this(Length.FromMeters(x), Length.FromMeters(y), Length.FromMeters(z), Angle.FromRadians(r), Angle.FromRadians(at), Angle.FromRadians(bt))
        {
        }

        /// <summary>Meters and radians; a null axis stays unset.</summary>
        public Position(double x, double y, double? z, double? r, double? at, double? bt)
            : this(Length.FromMeters(x), Length.FromMeters(y), z.HasValue ? Length.FromMeters(z.Value) : (Length?)null,
                   r.HasValue ? Angle.FromRadians(r.Value) : (Angle?)null, at.HasValue ? Angle.FromRadians(at.Value) : (Angle?)null,
                   bt.HasValue ? Angle.FromRadians(bt.Value) : (Angle?)null)
        {
        }

        /// <summary>
        /// Lengths in metres and angles in radians; an axis given as null is not set.
        /// </summary>
        public Position(double? x, double? y, double? z = null, double? r = null, double? at = null, double? bt = null)
            : this(x.HasValue ? Length.FromMeters(x.Value) : (Length?)null, y.HasValue ? Length.FromMeters(y.Value) : (Length?)null,
                   z.HasValue ? Length.FromMeters(z.Value) : (Length?)null, r.HasValue ? Angle.FromRadians(r.Value) : (Angle?)null,
                   at.HasValue ? Angle.FromRadians(at.Value) : (Angle?)null, bt.HasValue ? Angle.FromRadians(bt.Value) : (Angle?)null)
        {
        }

        [DataMember] public Length? X { get; set; }
        [DataMember] public Length? Y { get; set; }
        [DataMember] public Length? Z { get; set; }
        [DataMember] public Angle? R { get; set; }
        [DataMember] public Angle? AT { get; set; }
        [DataMember] public Angle? BT { get; set; }

        /// <summary>
        /// No axis is set.
        /// </summary>
        public bool IsEmpty => !X.HasValue && !Y.HasValue && !Z.HasValue && !R.HasValue && !AT.HasValue && !BT.HasValue;

        public static bool operator ==(Position a, Position b) => a.Equals(b);
        public static bool operator !=(Position a, Position b) => !a.Equals(b);

        /// <summary>
        /// Each == on these nullable axes is lifted: two nulls are equal, a null and a value are
        /// not, and two values go to the Length or Angle operator, where two Empty values are
        /// equal.
        /// </summary>
        public bool Equals(Position other) => X == other.X && Y == other.Y && Z == other.Z && R == other.R && AT == other.AT && BT == other.BT;

        public override bool Equals(object obj) => obj is Position other && Equals(other);

        /// <summary>
        /// The tuple hash combines the same six axes that Equals compares, so equal positions get
        /// equal hashes.
        /// </summary>
        public override int GetHashCode() => (X, Y, Z, R, AT, BT).GetHashCode();

        public override string ToString() => $"X={X} Y={Y} Z={Z} R={R} AT={AT} BT={BT}";
    }

    /// <summary>
    /// A field of view on the stage: its left/top corner, size and rotation.
    /// </summary>
    [DataContract]
    public class FovRectangle
    {
        /// <summary>
        /// default(Angle) holds 0 radians, not Angle.Empty, so a rectangle built without a rotation
        /// is unrotated rather than unset.
        /// </summary>
        public FovRectangle(Length left, Length top, Length width, Length height, Angle rotation = default(Angle))
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
            Rotation = rotation;
        }

        [DataMember] public Length Left { get; private set; }
        [DataMember] public Length Top { get; private set; }
        [DataMember] public Length Width { get; private set; }
        [DataMember] public Length Height { get; private set; }
        [DataMember] public Angle Rotation { get; private set; }

        /// <summary>
        /// Angle and RotationAngle both return Rotation, just as X and Y return Left and Top.
        /// </summary>
        public Angle Angle => Rotation;

        public Angle RotationAngle => Rotation;

        public Length Right => Left + Width;

        public Length Bottom => Top + Height;

        public Length X => Left;

        public Length Y => Top;

        /// <summary>
        /// The centre is a Position with only X and Y set: Left 10 µm, Top 20 µm, Width 4 µm and
        /// Height 6 µm give (12 µm, 23 µm).
        /// </summary>
        public Position Center => new Position(Left + Width / 2, Top + Height / 2);
    }

    /// <summary>
    /// Lower and upper bound of a value.
    /// </summary>
    [DataContract]
    public class Limits<T>
    {
        /// <summary>
        /// Min and Max stay at default(T) until they are set.
        /// </summary>
        public Limits()
        {
        }

        public Limits(T min, T max)
        {
            Min = min;
            Max = max;
        }

        [DataMember] public T Min { get; set; }
        [DataMember] public T Max { get; set; }

        public override string ToString() => "[" + Min + ", " + Max + "]";
    }

    /// <summary>
    /// Event arguments carrying one value.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; }
    }
}
