using Maps.Plugins.DataTypes;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Common.Extensions
{
    /// <summary>
    /// Conversions of positions between the layer values, the Perseus base types and the service
    /// layer: lengths in meters, angles in radians, unset axes stay unset.
    /// </summary>
    public static class PositionConversions
    {
        public static Position ToBaseType(this PositionValue position)
        {
            return new Position(
                position.X.HasValue ? Length.FromMeters(position.X.Value.Meters) : (Length?)null,
                position.Y.HasValue ? Length.FromMeters(position.Y.Value.Meters) : (Length?)null,
                position.Z.HasValue ? Length.FromMeters(position.Z.Value.Meters) : (Length?)null,
                position.R.HasValue ? Angle.FromRadians(position.R.Value.Radians) : (Angle?)null,
                position.AT.HasValue ? Angle.FromRadians(position.AT.Value.Radians) : (Angle?)null,
                position.BT.HasValue ? Angle.FromRadians(position.BT.Value.Radians) : (Angle?)null);
        }

        public static Angle ToBaseType(this AngleValue angle) => Angle.FromRadians(angle.Radians);

        /// <summary>Values that are already base types stay as they are.</summary>
        public static Length ToBaseType(this Length length) => length;

        public static Angle ToBaseType(this Angle angle) => angle;

        public static Position ToBaseType(this Position position) => position;

        public static Rendario.Applications.SAL.Position ToSal(this Position position)
        {
            return new Rendario.Applications.SAL.Position(position.X?.Meters, position.Y?.Meters, position.Z?.Meters,
                position.R?.Radians, position.AT?.Radians, position.BT?.Radians);
        }
    }
}
