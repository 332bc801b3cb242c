/*
 * A base for hit-test shapes defined by four corner points, which checks the corners before any
 * subclass uses them. The three static checks return an Exception, or null when the check passes.
 * The constructor throws whatever they return, in a fixed order: nullity and count first, because
 * the later checks index into the list, then identical points, then collinearity. The collinearity
 * check also reports whether three corners share a line, and which ones, through
 * AreThreePointsColinear and ColinearVertices, so a subclass can treat such a quad as a triangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public abstract class FourPointCompositionalRangeBase : IHitTest
    {
        public static Exception ThrowIfNullOrEmptyOrNot4(IList<PointSingle> points)
        {
            if (points == null) { return new ArgumentNullException("points", "Vertices cannot be null"); }
            if (!points.Any()) { return new ArgumentException("Points cannot be empty", "points"); }
            if (points.Count != 4) { return new ArgumentOutOfRangeException("points", "Must have exactly 4 points"); }

            return null;
        }
        public static Exception ThrowIfAllIdentical(IList<PointSingle> points)
        {
            if (points == null) { return new ArgumentNullException("points", "You cannot use a null list"); }
            if (points.Any(p=>p==null)) { return new ArgumentNullException("points", "One of more of the points was null"); }
            // Reading points[0] assumes a non-empty list; the constructor runs the count check
            // first to guarantee this.
            var x1 = points[0].X;
            var y1 = points[0].Y;
            foreach (var p in points.Skip(1))
            {
                // Returns null as soon as any point differs from the first. Only a list whose
                // points all match falls through to the error.
                if (p.X != x1 || p.Y != y1) { return null; }
            }
            return new ArgumentException("All points are identical", "points");
        }
        public static Exception ThrowIfAllPointsColinear(IList<PointSingle> points, out bool threePointsColinear, out List<PointSingle> colinearPoints)
        {
            // For each position i, builds a non-throwing triangle from the other three points and
            // records whether it is degenerate, together with those three points.
            var colinear = points.SelectWithIndex((junk, i) =>
                                                  {
                                                      var p3 = points.Where((p, idx) => idx != i).ToList();
                                                      var tri = new TriCompositionalRange(p3, false);
                                                      return Tuple.Create(tri.IsDegenerate, p3);
                                                  }).ToList();

            if (colinear.All(b => b.Item1)) //all 4 triangles were degenerate, the points are colinear
            {
                threePointsColinear = true;
                colinearPoints = null;
                return new ArgumentException("Three of the Four points are colinear - cannot create a quad", "points");
            }
            // Example: for (0,0), (1,0), (2,0), (0,1), only the triangle without (0,1) is
            // degenerate. No error is returned, the flag is true, and the list holds the three
            // points on the x axis.
            var first = colinear.FirstOrDefault(p => p.Item1); // the p.Item1 is the Is Degenerate flag
            if (first != null)
            {
                threePointsColinear = first.Item1;
                colinearPoints = first.Item2;
            }
            else
            {
                threePointsColinear = false;
                colinearPoints = null;
            }
            return null;
        }
 
        /// <summary>
        /// Create a quadrilateral based on the points in order, supplied as a non-empty and non-null list of 4 points.
        /// The points should be in a clockwise order, or anticlockwise order. If not, you will get a degenerate (bow tie) quadrilateral!
        /// </summary>
        /// <param name="points"></param>
        protected FourPointCompositionalRangeBase(IList<PointSingle> points)
        {
            Exception ex;
            ex = ThrowIfNullOrEmptyOrNot4(points);
            if (ex != null) { throw ex; }
            ex = ThrowIfAllIdentical(points);
            if (ex != null) { throw ex; }
            bool arePointsColinear;
            List<PointSingle> colinearPoints;
            ex = ThrowIfAllPointsColinear(points, out arePointsColinear, out colinearPoints);
            if (ex != null) { throw ex; }

            // ColinearVertices is null exactly when AreThreePointsColinear is false, because the
            // degenerate branch copies a true flag.
            ColinearVertices = colinearPoints;
            AreThreePointsColinear = arePointsColinear;
            Vertices = points;
        }
        public abstract bool Contains(float x, float y); 

        public IList<PointSingle> Vertices { get; }
        public bool AreThreePointsColinear { get; }
        protected List<PointSingle> ColinearVertices { get; }
    }
}
