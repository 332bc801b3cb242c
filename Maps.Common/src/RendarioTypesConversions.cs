using Rendario.Applications.Perseus.Base.Types;
using Rendario.Types;

namespace Maps.Common.Extensions
{
    /// <summary>
    /// Conversions between the service-layer and Rendario unit types and the Perseus base types.
    /// </summary>
    public static class RendarioTypesConversions
    {
        public static Rendario.Applications.Perseus.Base.Types.Angle ToBaseType(this Rendario.Types.Angle angle)
        {
            return Rendario.Applications.Perseus.Base.Types.Angle.FromRadians(angle.Radians);
        }

        /// <summary>
        /// Service-layer positions are in meters and radians; unset axes stay unset.
        /// </summary>
        public static Position ToBaseType(this Rendario.Applications.SAL.Position position)
        {
            return new Position(
                position.X.HasValue ? Rendario.Applications.Perseus.Base.Types.Length.FromMeters(position.X.Value) : (Rendario.Applications.Perseus.Base.Types.Length?)null,
                position.Y.HasValue ? Rendario.Applications.Perseus.Base.Types.Length.FromMeters(position.Y.Value) : (Rendario.Applications.Perseus.Base.Types.Length?)null,
                position.Z.HasValue ? Rendario.Applications.Perseus.Base.Types.Length.FromMeters(position.Z.Value) : (Rendario.Applications.Perseus.Base.Types.Length?)null,
                position.R.HasValue ? Rendario.Applications.Perseus.Base.Types.Angle.FromRadians(position.R.Value) : (Rendario.Applications.Perseus.Base.Types.Angle?)null,
                position.T.HasValue ? Rendario.Applications.Perseus.Base.Types.Angle.FromRadians(position.T.Value) : (Rendario.Applications.Perseus.Base.Types.Angle?)null,
                position.B.HasValue ? Rendario.Applications.Perseus.Base.Types.Angle.FromRadians(position.B.Value) : (Rendario.Applications.Perseus.Base.Types.Angle?)null);
        }

        /// <summary>
        /// The X/Y of a position in meters; an unset axis counts as 0.
        /// </summary>
        public static PointLength ToPointLength(this Position position)
        {
            return new PointLength(position.X?.Meters ?? 0, position.Y?.Meters ?? 0, LinearUnit.Meters);
        }
    }
}
