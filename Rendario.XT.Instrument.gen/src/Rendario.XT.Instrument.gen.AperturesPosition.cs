/*
 * Holds the x and y aperture coordinates as doubles in sequential layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;




    [StructLayout(LayoutKind.Sequential)]
    public struct AperturesPosition {
        
        public double x;
        
        public double y;
    }
}
