/*
 * Defines the jog request handed to native code, which is a velocity vector with its coordinate
 * system, axis mask and view. Also defines the JoggingState enum with values 0 to 3.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;
    
    /// <summary>
    /// The field order here is the native layout, so fields must not be reordered.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct JogParameters {
        
        public Coordinates velocityVector;
        
        public CoordinateSystemType Coordinates;
        
        public CoordinateMask mask;
        
        public NavigationViewType forView;
    }

    public enum JoggingState {
        
        JoggingState_Idle = 0,
        
        JoggingState_WithinLimits = 1,
        
        JoggingState_ApproachingLimits = 2,
        
        JoggingState_ReachedLimits = 3,
    }
}
