/*
 * Hands out one shared flattener for each composition size and defines three mappings from
 * fractions to points on a plot of side MaximumExtent. Two components map onto a stretch of the x
 * axis and three onto an equilateral triangle. Four map onto a square, built by blending four
 * triangle placements rotated into its corners. Each class pairs its mapping with a matching
 * corner list, midpoint and clamp; the base class applies the clamp after the mapping.
 */
using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions.CompositionalFlattener
{
    public class CompositionalFlattenFactory
    {
        /// <summary>
        /// Every flattener in the table below is built with this extent, so corners and mapped
        /// points run from 0 to 100.
        /// </summary>
        public static int MaximumExtent => 100;
        public static PointSingle UninitialisedPosition { get; } = null;

        /// <summary>
        /// Indexed by component count. Entries 0 and 1 are null, so Create returns null for those
        /// sizes as well as for sizes outside the table. The instances are static and shared by all
        /// callers.
        /// </summary>
        private static readonly ICompositionFlattener[] flatteners = new ICompositionFlattener[]
                                                                         {
                                                                             null,
                                                                             null,
                                                                             new TwoCompositions(MaximumExtent),
                                                                             new ThreeCompositions(MaximumExtent),
                                                                             new FourCompositions(MaximumExtent),
                                                                         };
        public static ICompositionFlattener Create(int compositionSize)
        {
            // Example: Create(3) returns the ThreeCompositions instance, while Create(5) or
            // Create(-1) returns null.
            if (compositionSize < 0 || compositionSize >= flatteners.Length) {return null;}
            return flatteners[compositionSize];
        }
    }

    internal partial class FourCompositions : AbstractCompositionFlattenerBase
    {
        internal FourCompositions(int maximumExtent)
        {
            RequiredCompositionSize = 4;
            MaximumExtent = maximumExtent;
        }
        /// <summary>
        /// Holds a position in the unit square and the weight it carries in the blend. The three
        /// rotations turn it about the centre (0.5, 0.5), so a point inside the unit square stays
        /// inside.
        /// </summary>
        struct RightTriangleCoord
        {
            public double x;
            public double y;
            public double weight;

            /// <summary>
            /// Maps (x, y) to (y, 1 - x), a quarter turn clockwise about the centre; the corner (0,
            /// 0) goes to (0, 1).
            /// </summary>
            public void Rotate270AndOffset()
            {
                var oldX = x;
                var oldY = y;
                x = oldY;
                y = 1 - oldX;
            }

            /// <summary>
            /// Half turn about the centre; the corner (0, 0) goes to (1, 1).
            /// </summary>
            public void Rotate180AndOffset()
            {
                x = 1 - x;
                y = 1 - y;
            }

            /// <summary>
            /// Maps (x, y) to (1 - y, x), a quarter turn anticlockwise about the centre; the corner
            /// (0, 0) goes to (1, 0).
            /// </summary>
            public void Rotate90AndOffset()
            {
                var oldX = x;
                var oldY = y;
                x = 1 - oldY;
                y = oldX;
            }
            public override string ToString()
            {
                return string.Format("({0},{1}):{2}", x, y, weight);
            }
        }

        /// <summary>
        /// Entries with zero weight are skipped, and the returned weight is the total of the rest.
        /// Example: weight 1 at (0, 0) and weight 3 at (1, 0) give x = 0.75. If no weight is
        /// nonzero, both divisions are 0/0 and give NaN.
        /// </summary>
        private static RightTriangleCoord ComputeWeightedMeanCoordinate(IEnumerable<RightTriangleCoord> coordinates)
        {
    
            var rtc = default(RightTriangleCoord);
            rtc.x = 0;
            rtc.y = 0;
            rtc.weight = 0;
            foreach (var c in coordinates)
            {
                if (0==c.weight) { continue; }
                rtc.x += c.x * c.weight;
                rtc.y += c.y * c.weight;
                rtc.weight += c.weight;
            }
            rtc.x /= rtc.weight;
            rtc.y /= rtc.weight;
            return rtc;
        }

        protected override PointSingle FlattenCompositionImpl(IList<double> rawPoints)
        {
            double c1 = rawPoints[0];
            double c2 = rawPoints[1];
            double c3 = rawPoints[2];
            double c4 = rawPoints[3];

            // Each triple starts at a different component. The rotations below move the corner (0,
            // 0) of p01, p10 and p11 to (1, 0), (1, 1) and (0, 1), which matches the corner order
            // in GetVerticesImpl.
            var p00 = FlattenToTriangle(c1, c2, c3);
            var p01 = FlattenToTriangle(c2, c3, c4);
            var p10 = FlattenToTriangle(c3, c4, c1); 
            var p11 = FlattenToTriangle(c4, c1, c2); 
            p01.Rotate90AndOffset();
            p10.Rotate180AndOffset();
            p11.Rotate270AndOffset();
            var mn = ComputeWeightedMeanCoordinate(new[] { p00, p01, p10, p11 });

            // Scaling by MaximumExtent converts unit-square coordinates to plot units; a mean of
            // (0.25, 0.5) becomes (25, 50).
            float x = (float)(mn.x * MaximumExtent);
            float y = (float)(mn.y * MaximumExtent);
            return new PointSingle(x, y);
        }

        public override PointSingle ClampPointInsideArea(PointSingle p)
        {
            // Clamps each axis separately to [0, MaximumExtent]; for example, (-3, 120) becomes
            // (0, 100).
            var x = Math.Max(0f, Math.Min(p.X, MaximumExtent));
            var y = Math.Max(0f, Math.Min(p.Y, MaximumExtent));
            return new PointSingle(x, y);
        }

        protected override PointSingle[] GetVerticesImpl()
        {
            return new[]
                   {
                       new PointSingle(0, 0), new PointSingle(MaximumExtent, 0), new PointSingle(MaximumExtent, MaximumExtent),
                       new PointSingle(0, MaximumExtent),
                   };
        }

        public override PointSingle CalculateMidpoint()
        {
            // Uses integer division; at extent 100 the result is (50, 50).
            return new PointSingle(MaximumExtent/2, MaximumExtent/2);
        }
    }


    internal class ThreeCompositions : AbstractCompositionFlattenerBase
    {
        private readonly PointSingle[] _vertices;
        private readonly Triangle2D _triangle2D;
        internal ThreeCompositions(int maximumExtent)
        {
            RequiredCompositionSize = 3;
            MaximumExtent = maximumExtent;
            // An equilateral triangle with side MaximumExtent: (0, 0), (100, 0) and (50, 86.6) at
            // extent 100. Corner i is where a pure component i lands.
            _vertices = new[]
                        {
                            new PointSingle(0, 0), new PointSingle(MaximumExtent, 0), new PointSingle(MaximumExtent/2f, (float)(root3OverTwo * MaximumExtent)),
                        };
            _triangle2D = new Triangle2D(_vertices, true);
        }

        protected override PointSingle FlattenCompositionImpl(IList<double> rawPoints)
        {
            // The x term simplifies to (r1 + r2 / 2) * M, a barycentric placement. Example: (1/3,
            // 1/3, 1/3) at extent 100 gives (50, 28.87).
            var x = (float)((rawPoints[1] + rawPoints[2] - 0.5 * rawPoints[2]) * MaximumExtent);
            var y = (float)(root3OverTwo * rawPoints[2] * MaximumExtent);
            return new PointSingle(x, y);
        }

        protected override PointSingle[] GetVerticesImpl()
        {
            return _vertices;
        }

        public override PointSingle CalculateMidpoint()
        {
            // The y value is half the apex height, giving (50, 43.3) at extent 100.
            return new PointSingle(MaximumExtent/2, (float)(root3OverTwo * MaximumExtent / 2));
        }

        /// <summary>
        /// The static initialiser runs before this field is first read, so the constructor above
        /// can use it even though it is declared later.
        /// </summary>
        private static readonly double root3OverTwo = Math.Sqrt(3)/2;

        public override PointSingle ClampPointInsideArea(PointSingle p)
        {
            // Converts p to the triangle's PointD type, takes the triangle's closest point to it,
            // and converts the result back to single precision.
            var clampedPoint = _triangle2D.FindClosestPoint(new Triangle2D.PointD(p.X, p.Y));
            return new PointSingle((float) clampedPoint.X, (float) clampedPoint.Y);
        }
    }

    internal class TwoCompositions : AbstractCompositionFlattenerBase
    {
        internal TwoCompositions(int maximumExtent)
        {
            RequiredCompositionSize = 2;
            MaximumExtent = maximumExtent;
        }

        protected override PointSingle FlattenCompositionImpl(IList<double> rawPoints)
        {
            // A first fraction of 1 maps to x = M and 0 maps to x = 0; y is always 0.
            return new PointSingle((float)(rawPoints[0] * MaximumExtent), 0);
        }

        protected override PointSingle[] GetVerticesImpl()
        {
            // The order matters to SpeciesDistance: index 0 is (M, 0), where a composition of (1,
            // 0) lands.
            return new[]
                   {
                       new PointSingle(MaximumExtent, 0), new PointSingle(0, 0)
                   };
        }

        public override PointSingle CalculateMidpoint()
        {
            return new PointSingle(MaximumExtent/2, 0);
        }

        public override PointSingle ClampPointInsideArea(PointSingle p)
        {
            // Clamps x to [0, MaximumExtent] and sets y to 0.
            return new PointSingle(Math.Max(0f, Math.Min(p.X, MaximumExtent)), 0);
        }
    }
}
