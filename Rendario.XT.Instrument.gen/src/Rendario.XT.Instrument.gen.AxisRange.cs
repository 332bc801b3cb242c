/*
 * Holds a min and Max with an AxisRangeType telling which of the two bounds apply.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;


    [StructLayout(LayoutKind.Sequential)]
    public struct AxisRange {
        public double min;

        public double Max;
        
        public Rendario.XT.Instrument.gen.AxisRangeType Type;
    }
}
