using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;
using System.Linq;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public partial class RectCompositionalRange : FourPointCompositionalRangeBase
    {
        /// <summary>
        /// Bounds come from the min and max over all four vertices, so vertex order does not
        /// matter.
        /// </summary>
        private readonly float _minX;
        private readonly float _minY;
        private readonly float _maxX;
        private readonly float _maxY;

        /// <summary>
        /// Create a rect from the given points.
        /// The only limitiation is that x1&lt;x2, and y1&lt;y2, that is, the rectangle must be 
        /// completely specified in the 1st quadrant with x,y being positive
        /// </summary>
        /// <param name="points"></param>
        public RectCompositionalRange(IList<PointSingle> points) : base(points)
        {
            string message;
            if (!CanCreate(points, out message))
            {
                throw new ArgumentException(message, "points");
            }
            _minX = points.Select(p => p.X).Min();
            _minY = points.Select(p => p.Y).Min();
            _maxX = points.Select(p => p.X).Max();
            _maxY = points.Select(p => p.Y).Max();
        }

        public override bool Contains(float x, float y)
        {
            // Inclusive on every edge, unlike the half-open linear range.
            return x >= _minX && y >= _minY && x <= _maxX && y <= _maxY;
        }
    }
}
