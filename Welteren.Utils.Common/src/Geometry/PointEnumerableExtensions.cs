/*
 * Helpers for integer outlines: point-in-polygon tests, inclusive pixel bounding boxes, a
 * perimeter length estimate, and reduction of a pixel outline to its corner points. GetDirection
 * classifies each step between neighbouring points. GetPerimeterLength and
 * ConvertToPerimeterApproximationImpl both walk the outline as a closed loop, wrapping from the
 * last point to the first, and react when that direction changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Welteren.Utils.Common.Geometry
{
    public static class PointEnumerableExtensions
    {
        public static PointF[] ToPointFArray(this Point[] p)
        {
            if (p == null) return null;

            return p.Select(o => new PointF(o.X, o.Y)).ToArray();
        }

        /// <summary>
        /// Casts a ray from the point toward larger X and counts the edges it crosses; an odd count
        /// means inside. For the square (0,0),(4,0),(4,4),(0,4), the point (2,2) crosses only the
        /// right edge and is inside, while (5,2) crosses none and is outside.
        /// </summary>
        public static bool IsPointInPolygon(this PointF[] polygon, PointF point)
        {
            var isInPolygon = 0;
            var polyCorners = polygon.Length;

            for (var i = 0; i < polyCorners; ++i)
            {
                var p1 = polygon[i];
                var p2 = polygon[(i + 1)%polyCorners];

                // A point strictly inside the span of a horizontal edge counts as inside without
                // further checks.
                if (p1.Y == p2.Y && p1.Y == point.Y &&
                    point.X > Math.Min(p1.X, p2.X) && point.X < Math.Max(p1.X, p2.X))
                    return true;

                // The half-open Y range (min, max] stops a ray through a shared vertex from
                // counting for both edges; horizontal edges are excluded here.
                if (point.Y > Math.Min(p1.Y, p2.Y) && point.Y <= Math.Max(p1.Y, p2.Y) && point.X <= Math.Max(p1.X, p2.X) &&
                    p1.Y != p2.Y)
                {
                    // X at which the edge meets the horizontal line through the point; vertical
                    // edges are counted without it.
                    var xPos = (double) (point.Y - p1.Y)*(double) (p2.X - p1.X)/(p2.Y - p1.Y) + p1.X;
                    if (p1.X == p2.X || point.X <= xPos)
                        isInPolygon++;
                }
            }

            return isInPolygon%2 == 1;
        }

        public static bool IsPointInPolygon(this Point[] polygon, Point testPoint)
        {
            var pt = polygon.Select(p => new PointF(p.X, p.Y)).ToArray();

            return IsPointInPolygon(pt, new PointF(testPoint.X, testPoint.Y));
        }

        /// <summary>
        /// Width and height are inclusive pixel counts: a single point gives a 1x1 rectangle, and
        /// null or empty input gives a zero one. The sequence is enumerated twice.
        /// </summary>
        public static Rectangle GetBounds(this IEnumerable<Point> pointEnumerable)
        {
            if ((pointEnumerable == null) || (pointEnumerable.Any() == false))
                return new Rectangle(0, 0, 0, 0);
            var minX = int.MaxValue;
            var minY = int.MaxValue;
            var maxX = int.MinValue;
            var maxY = int.MinValue;

            foreach (var p in pointEnumerable)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            var width = maxX - minX + 1;
            var height = maxY - minY + 1;
            return new Rectangle(minX, minY, width, height);
        }

        /// <summary>
        /// Same inclusive extents as GetBounds, taken over every point of every inner sequence.
        /// </summary>
        public static Rectangle GetBoundingBox(this IEnumerable<IEnumerable<Point>> points)
        {
            var minX = int.MaxValue;
            var minY = int.MaxValue;
            var maxX = int.MinValue;
            var maxY = int.MinValue;

            foreach (var pList in points)
            {
                foreach (var p in pList)
                {
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                }
            }
            var width = maxX - minX + 1;
            var height = maxY - minY + 1;
            return new Rectangle(minX, minY, width, height);
        }

        /// <summary>
        /// Sums the Euclidean step lengths around the closed loop and adds 1 whenever the step
        /// direction changes, including the first step, since lastDir starts as None. Pixels
        /// (0,0),(1,0),(1,1),(0,1) take four unit steps, each in a new direction, giving 8.
        /// </summary>
        public static double GetPerimeterLength(this IList<Point> perimeter)
        {
            if (perimeter == null || !perimeter.Any())
                return 0;
            // A single point counts as length 1.
            if (perimeter.Count == 1)
                return 1;

            var lastDir = PointDirection.None;
                // current direction between points from i to i+1
            double total = 0;

            for (var i = 0; i < perimeter.Count; i++)
            {
                var i2 = (i + 1)%perimeter.Count; // i+1 so we also connect last point to first to close the shape
                var ip1 = perimeter[i];
                var ip2 = perimeter[i2];
                total += ip2.DistanceFrom(ip1);

                var dir = GetDirection(ref ip1, ref ip2, false);
                if (dir != lastDir) total += 1; // factor in extra length due to angles based on points' directions

                lastDir = dir;
            }

            return total;
        }


        public enum PointDirection
        {
            UpLeft = 0,
            Up = 1,
            UpRight = 2,
            Right = 3,
            DownRight = 4,
            Down = 5,
            DownLeft = 6,
            Left = 7,
            None = 8,
            SomeWeirdOtherDirection = 9
        }

        /// <summary>
        /// Up and Down mean Y increasing and decreasing, Left and Right mean X decreasing and
        /// increasing; identical points give None. With the flag set, a diagonal step longer than
        /// one pixel on either axis gives SomeWeirdOtherDirection. Axis-aligned steps return before
        /// that check, so (0,0) to (5,0) is still Right.
        /// </summary>
        public static PointDirection GetDirection(ref Point from, ref Point to,
            bool ifPixelDeltaIsMoreThan1ThenUseWeirdDirection)
        {
            var isUp = to.Y > from.Y;
            var isLeft = to.X < from.X;
            var isNone = from.Y == to.Y;

            if (from.X == to.X)
            {
                if (isNone)
                    return PointDirection.None;

                if (!isUp)
                    return PointDirection.Down;
                return PointDirection.Up;
            }

            if (isNone)
            {
                if (!isLeft)
                    return PointDirection.Right;
                return PointDirection.Left;
            }

            PointDirection dir;
            if (isUp)
                if (isLeft)
                    dir = PointDirection.UpLeft;
                else
                    dir = PointDirection.UpRight;
            else
                if (isLeft)
                dir = PointDirection.DownLeft;
            else
                dir = PointDirection.DownRight;

            if (!ifPixelDeltaIsMoreThan1ThenUseWeirdDirection)
                return dir;
            if (Math.Abs(to.Y - from.Y) > 1 || Math.Abs(to.X - from.X) > 1)
                return PointDirection.SomeWeirdOtherDirection;
            return dir;
        }


        public static PointF[] ConvertToPerimeterApproximationF(this Point[] perimeter)
            => ConvertToPerimeterApproximationImpl(perimeter, p => new PointF(p.X, p.Y));

        public static Point[] ConvertToPerimeterApproximation(this Point[] perimeter)
            => ConvertToPerimeterApproximationImpl(perimeter, p => new Point(p.X, p.Y));

        /// <summary>
        /// Keeps the first point, then each later point whose outgoing direction differs from the
        /// incoming one, whose outgoing step is a jump, or that is the last point. For example,
        /// (0,0),(1,0),(2,0),(2,1) gives (0,0),(2,0),(2,1): (1,0) lies mid-run, (2,0) turns Up, and
        /// (2,1) is last.
        /// </summary>
        private static T[] ConvertToPerimeterApproximationImpl<T>(Point[] perimeter, Func<Point, T> funcCreator)
        {
            if (perimeter == null || perimeter.Length == 0)
                return new T[0];

            var convertedPerimeter = new List<T>(perimeter.Length) {funcCreator(perimeter[0])};

            if (perimeter.Length == 1)
                return convertedPerimeter.ToArray();

            var lastDir = PointDirection.None;
            for (var i = 0; i < perimeter.Length; i++)
            {
                var i2 = (i + 1)%perimeter.Length; // i+1 so we also connect last point to first to close the shape
                var ip1 = perimeter[i];
                var ip2 = perimeter[i2];

                var dir = GetDirection(ref ip1, ref ip2, true);
                // The first step only seeds lastDir, because point 0 was already added.
                if (i == 0)
                {
                    lastDir = dir;
                    continue;
                }

                if (dir == PointDirection.SomeWeirdOtherDirection || (lastDir != dir || i == (perimeter.Length - 1)))
                {
                    convertedPerimeter.Add(funcCreator(perimeter[i]));
                }
                lastDir = dir;
            }
            return convertedPerimeter.ToArray();
        }
    }
}
