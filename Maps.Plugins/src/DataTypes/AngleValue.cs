/*
 * Wraps an angle stored in radians and converts it to degrees on each read.
 */
using System;

namespace Maps.Plugins.DataTypes
{
    public struct AngleValue
    {
        public double Radians { get; }

        public AngleValue(double radians)
        {
            Radians = radians;
        }

        public double Degrees => Radians * (180.0 / Math.PI);
    }
}
