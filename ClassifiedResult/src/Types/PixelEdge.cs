/*
 * Names the four sides used for tile neighbours and boundaries.
 */
#region

#endregion

namespace ClassifiedResult.Types
{
    public enum PixelEdge
    {
        Left,
        Right,
        Bottom,
        Top
    }
}
