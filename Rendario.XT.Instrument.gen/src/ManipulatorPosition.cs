/*
 * Holds the manipulator values exchanged with native code: four doubles x, y, z and r, followed by
 * an axis mask and a coordinate system, in sequential layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct ManipulatorPosition {
        
        public double x;
        
        public double y;
        
        public double z;
        
        public double r;
        
        /// <summary>
        /// The doubles fill offsets 0 to 31, so this enum starts at offset 32.
        /// </summary>
        public enManipulatorAxisMask axisMask;
        
        public enManipulatorCoordinateSystem coordinateSystem;
    }
}
