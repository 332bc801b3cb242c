/*
 * Names five mask shapes; None, listed first, is the default value.
 */
namespace Maps.Plugins.Interfaces
{
    public enum MaskShape
    {
        None,
        Circular,
        Custom,
        Grid,
        Rectangle
    }
}
