/*
 * Bounds a BulkHolder2DCircle between a MinAngle and a MaxAngle, both doubles, in sequential
 * native layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential)]
    [Guid("BC836AA6-029E-44E5-8E74-B8D84077A058")]
    public struct BulkHolder2DCircularSector {
        public BulkHolder2DCircle Circle;
        
        public double MinAngle;
        
        public double MaxAngle;
    }
}
