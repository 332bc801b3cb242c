/*
 * Describes a circle by a BulkHolder2DPoint center and a double radius, in sequential layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;


    [StructLayout(LayoutKind.Sequential)]
    [Guid("82C3549A-646A-450B-8441-AB229D09D657")]
    public struct BulkHolder2DCircle {
        public BulkHolder2DPoint Center;
        
        public double radius;
    }
}
