/*
 * Hit-tests a quadrilateral by splitting it into triangles. When three corners are collinear, the
 * quad collapses to one triangle plus an empty range. Otherwise, crossing opposite edges are
 * rejected and the quad is cut along the diagonal from corner 0 to corner 2, which relies on the
 * corners being given in order around the shape.
 */
using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;
using System.Linq;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{

    public partial class QuadCompositionalRange : FourPointCompositionalRangeBase
    {
        private readonly IHitTest _t1;
        private readonly IHitTest _t2;

        /// <summary>
        /// Create a quadrilateral based on the points in order, supplied as a non-empty and non-null list of 4 points.
        /// The points should be in a clockwise order, or anticlockwise order. If not, you will get a degenerate (bow tie) quadrilateral!
        /// </summary>
        /// <param name="points"></param>
        public QuadCompositionalRange(IList<PointSingle> points) : base(points)
        {
            if (AreThreePointsColinear)
            {
                _t1 = CreateEquivalentTriangle(points, ColinearVertices);
                _t2 = new EmptyCompositionalRange();
            }
            else
            {
                TestIfEdgesIntersect(points);
                _t1 = new TriCompositionalRange(new[] {points[0], points[1], points[2]});
                _t2 = new TriCompositionalRange(new[] {points[2], points[3], points[0]});
            }
        }

        public static TriCompositionalRange CreateEquivalentTriangle(IList<PointSingle> points, List<PointSingle> colinearPoints)
        {
            if (points == null || colinearPoints == null || points.Count != 4 || colinearPoints.Count != 3) { throw new ArgumentException();}

            // The first two corners, a and b, come from FindMinMaxPoints over the collinear
            // triple; the third is the remaining point.
            var pair = FindMinMaxPoints(colinearPoints);
            var a = pair.Item1;
            var b = pair.Item2;
            // Single throws unless exactly one of the four points is absent from the collinear
            // triple.
            var c = points.Except(colinearPoints).Single();
            var tri = new TriCompositionalRange(new[] {a, b, c});
            return tri;
        }

        private void TestIfEdgesIntersect(IList<PointSingle> points)
        {
            // Edge i runs from corner i to corner (i + 1) mod 4, so edge 3 closes the loop back to
            // corner 0.
            var lines = points.SelectWithIndex((p, i) =>
                                               {
                                                   var p2 = points[(i + 1) % 4];
                                                   return new LineSegment(new[] {p, p2});
                                               }).ToList();

            for (int i = 0; i < 3; i++)
            {
                for (int j = i + 1; j < 4; j++)
                {
                    // Adjacent pairs share a corner and are skipped, including edges 0 and 3,
                    // which meet at corner 0; this leaves only the opposite pairs (0, 2) and (1,
                    // 3). Testing both directions places the crossing inside both segments. For
                    // example, corners (0,0), (1,1), (1,0), (0,1) cross at (0.5, 0.5) and throw.
                    if (lines[i].IntersetsWithinSegment(lines[j]) && lines[j].IntersetsWithinSegment(lines[i]) && j != i + 1)
                    {
                        if (i != 0 || j != 3)
                        {
                            throw new NotSupportedException(
                                "The quadrilateral shape is degenerate because two edges intersect each other");
                        }
                    }
                }
            }
        }

        public override bool Contains(float x, float y)
        {
            // A point on the shared diagonal may lie in both triangles; either one is enough.
            return _t1.Contains(x, y) || _t2.Contains(x, y);
        }
    }
}
