/*
 * Lists the ways a particle size can be measured, with None first.
 */
namespace Maps.Mineralogy.Plugin.Common.Enums
{
    public enum SizeMetric
    {
        None,

        PixelArea,

        EquivalentCircleDiameter,

        EquivalentEllipseDiameter,

        LongAxis
    }
}
