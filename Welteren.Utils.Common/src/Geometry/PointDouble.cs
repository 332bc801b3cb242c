/*
 * Mutable point with double coordinates; ToString prints "X,Y".
 */
using System;

namespace Welteren.Utils.Common.Geometry
{
    public class PointDouble : IEquatable<PointDouble>
    {
        public PointDouble()
        {
        }

        public PointDouble(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        /// <summary>
        /// Compares coordinates exactly, so (0.1+0.2, 0) does not equal (0.3, 0).
        /// </summary>
        public bool Equals(PointDouble other)
        {
            return other.X == X && other.Y == Y;
        }

        public override string ToString()
        {
            return $"{X},{Y}";
        }
    }
}
