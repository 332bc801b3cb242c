/*
 * Bundles a stage position with its coordinate system, view and axis mask, in sequential layout
 * with Pack=8.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct MaskedStagePosition {
        
        public Coordinates Position;
        
        /// <summary>
        /// Inside this struct the name System refers to this field, so code written here must reach
        /// the namespace through global::System.
        /// </summary>
        public CoordinateSystemType System;
        
        public NavigationViewType forView;
        
        public CoordinateMask mask;
    }
}
