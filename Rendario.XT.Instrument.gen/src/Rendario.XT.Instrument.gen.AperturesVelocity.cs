/*
 * Holds the x and y aperture velocity components as doubles in sequential layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;




    [StructLayout(LayoutKind.Sequential)]
    public struct AperturesVelocity {
        
        public double x;
        
        public double y;
    }
}
