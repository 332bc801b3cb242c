/*
 * Chooses a hit-test shape from how many vertices a compositional range has: two points give a
 * line, three a triangle, and four a rectangle or a general quadrilateral. A null range, a null
 * point list or any other count yields null, which the flatten engine's `hitTest?.Contains(...) ==
 * true` check treats as a miss. EmptyCompositionalRange never contains any point.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    using Welteren.Utils.Common.Geometry;

    /// <summary>
    /// Built concrete instances of <see cref="IHitTest"/> from <see cref="CompositionalRangeDefinition"/>,
    /// </summary>
    public static class CompositionalRangeFactory
    {
        public static IHitTest Create(ICompositionalRange compositionalRange)
        {
            if (compositionalRange == null)
            {
                return null;
            }

            if (compositionalRange.Points == null)
            {
                return null;
            }

            var points = compositionalRange.Points.Count;
            switch (points)
            {
                case 2:
                    return new LinearCompositionalRange(compositionalRange.Points);
                case 3:
                    return new TriCompositionalRange(compositionalRange.Points, true);
                case 4:
                    // The rectangle shape is used only when CanCreate accepts the four points;
                    // otherwise they fall through to the general quadrilateral.
                    if (RectCompositionalRange.CanCreate(compositionalRange.Points, out var dud))
                    {
                        return new RectCompositionalRange(compositionalRange.Points);
                    }
                    return new QuadCompositionalRange(compositionalRange.Points);

                default:
                    return null;
            }
        }
    }

    internal class EmptyCompositionalRange : IHitTest
    {
        public bool Contains(float x, float y)
        {
            return false;
        }
    }
}
