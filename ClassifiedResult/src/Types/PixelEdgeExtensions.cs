/*
 * Maps each PixelEdge to a one-pixel step toward that side. Y grows downward, so Bottom is +1 and
 * Top is -1.
 */
namespace ClassifiedResult.Types
{
    public class DeltaCoordinate
    {
        public readonly int X;
        public readonly int Y;

        public DeltaCoordinate(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public static class PixelEdgeExtensions
    {
        /// <summary>
        /// The table is indexed by the enum's integer value, so its order must match the PixelEdge
        /// numbering shown in the line comments.
        /// </summary>
        private static readonly DeltaCoordinate[] DeltaPixels =
        {
            new DeltaCoordinate(-1,  0), // Left
            new DeltaCoordinate( 1,  0), // Right
            new DeltaCoordinate( 0,  1), // Bottom
            new DeltaCoordinate( 0, -1)  // Top
        };

        public static DeltaCoordinate Delta(this PixelEdge direction)
        {
            return DeltaPixels[(int)direction];
        }
    }
}
