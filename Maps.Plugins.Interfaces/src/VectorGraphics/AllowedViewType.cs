/*
 * Any is the first member, so it is this enum's default value.
 */
namespace Maps.Plugins.Interfaces.VectorGraphics
{
    public enum AllowedViewType
    {
        Any,
        Rough,
        Detailed,
        PrecisionView,
        Viewport
    }
}
