using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    /// <summary>
    /// All concentration ranges follow the lower bound inclusive, upper bound exclusive
    /// (ie [lower,upper))
    /// </summary>
    public class LinearCompositionalRange : IHitTest
    {
        /// <summary>
        /// Range is [lower, upper): x equal to the upper bound is outside.
        /// </summary>
        private float _lowerBoundInclusive;
        private float _upperBoundExclusive;

        /// <summary>
        /// The two points lie on the x axis; the lower x is included and the upper x is not.
        /// </summary>
        public LinearCompositionalRange(IList<PointSingle> points)
        {
            _lowerBoundInclusive = Math.Min(points[0].X, points[1].X);
            _upperBoundExclusive = Math.Max(points[0].X, points[1].X);
        }

        /// <summary>
        /// A linear range lies on the x axis, so any nonzero y throws instead of returning false.
        /// </summary>
        public virtual bool Contains(float x, float y)
        {
            if (0 != y)
            {
                throw new ArgumentOutOfRangeException(
                    $"The y value must be 0 - you supplied {y}");
            }
            return x >= _lowerBoundInclusive && x < _upperBoundExclusive;
        }
    }
}
