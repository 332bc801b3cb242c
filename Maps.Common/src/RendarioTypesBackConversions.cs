using Maps.Plugins.DataTypes;

namespace Maps.Common.Extensions
{
    /// <summary>
    /// Conversions from the Perseus base and plug-in value types to the Rendario unit types.
    /// </summary>
    public static class RendarioTypesBackConversions
    {
        public static Rendario.Types.Length ToRendarioType(this Rendario.Applications.Perseus.Base.Types.Length length)
        {
            return new Rendario.Types.Length(length.Meters, Rendario.Types.LinearUnit.Meters);
        }

        public static Rendario.Types.Angle ToRendarioType(this Rendario.Applications.Perseus.Base.Types.Angle angle)
        {
            return new Rendario.Types.Angle(angle.Radians);
        }

        public static Rendario.Types.Length ToRendarioType(this LengthValue length)
        {
            return new Rendario.Types.Length(length.Meters, Rendario.Types.LinearUnit.Meters);
        }

        public static Rendario.Types.Angle ToRendarioType(this AngleValue angle)
        {
            return new Rendario.Types.Angle(angle.Radians);
        }
    }
}
