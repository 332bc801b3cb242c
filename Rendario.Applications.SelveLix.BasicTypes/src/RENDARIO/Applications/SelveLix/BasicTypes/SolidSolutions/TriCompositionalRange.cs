/*
 * Wraps a Triangle2D as an IHitTest, exposing its degeneracy and passing containment checks to it.
 * Passing false lets callers such as FourPointCompositionalRangeBase build degenerate triangles
 * without an exception and then read IsDegenerate.
 */
using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public class TriCompositionalRange : IHitTest
    {
        private readonly Triangle2D _triangle;

        public TriCompositionalRange(IList<PointSingle> points, bool throwExceptionUponDegenerateTriangle = true)
        {
            if (points == null) { throw new ArgumentNullException("Cannot be null");}
            _triangle = new Triangle2D(points, throwExceptionUponDegenerateTriangle);
        }

        public bool IsDegenerate => _triangle.IsDegenerate;

        public virtual bool Contains(float x, float y)
        {
            return _triangle.Contains(x, y);
        }
    }
}
