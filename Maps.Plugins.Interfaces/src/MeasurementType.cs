/*
 * Kinds of measurement a measurement layer can hold, with fixed numeric values.
 */
namespace Maps.Plugins.Interfaces
{
    public enum MeasurementType
    {
        Distance = 0,
        Angle = 1,
        Line = 2,
        Projection = 3
    }
}
