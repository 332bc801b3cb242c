/*
 * Six doubles in declared order, 48 bytes under Pack=8; CoordinateMask has one flag for each field
 * name.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    [Guid("BE32BC3F-FE59-481F-B78A-607EBEDA05CC")]
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct Coordinates {
        public double x;
        public double y;
        public double z;
        public double rx;
        public double ry;
        public double rz;
    }
}
