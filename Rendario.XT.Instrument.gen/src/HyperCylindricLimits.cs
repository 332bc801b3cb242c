/*
 * Limits record laid out sequentially with 8-byte packing: a circular area given by midpoint and
 * radius, ranges for Z and three rotations, and the coordinate system and view that apply. Field
 * order must match the native layout.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct HyperCylindricLimits
    {
        public double midpointX;
        public double midpointY;
        public double radius;
        public AxisRange rangeZ;
        public AxisRange rangeRX;
        public AxisRange rangeRY;
        public AxisRange rangeRZ;
        public CoordinateSystemType System;
        public NavigationViewType forView;
    }

}
