/*
 * Pairs a Coordinates position with a CoordinateMask in the RelevantAxes field, laid out
 * sequentially for native code.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct MaskedCoordinates {
        
        public Coordinates Position;
        
        public CoordinateMask RelevantAxes;
    }
}
