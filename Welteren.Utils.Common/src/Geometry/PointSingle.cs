/*
 * Mutable point with float coordinates; ToString prints "X,Y".
 */
using System;

namespace Welteren.Utils.Common.Geometry
{
    public class PointSingle
    {
        public PointSingle(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }

        /// <summary>
        /// Returns a new point and leaves this one unchanged; Math.Round rounds halves to even, so
        /// 1.23456 becomes 1.235, stored as the nearest float.
        /// </summary>
        public PointSingle RoundTo3Digits() => new PointSingle((float) (Math.Round(X*1000)/1000.0),
            (float) (Math.Round(Y*1000)/1000.0));

        public override string ToString()
        {
            return $"{X},{Y}";
        }
    }
}
