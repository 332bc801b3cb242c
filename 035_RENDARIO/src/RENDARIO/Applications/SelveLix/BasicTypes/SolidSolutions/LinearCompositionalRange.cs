using System;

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
