/*
 * Names one grid holder by a BSTR ID with a target State; arrays of it feed FlipGridHoldersToState
 * and FlipGridHoldersToState2.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;



    [StructLayout(LayoutKind.Sequential)]
    [Guid("9764203A-F0B5-4048-BFE0-15F44F07B977")]
    public struct AutomaticQuickFlipGridHolderState {
        [MarshalAs(UnmanagedType.BStr)]
        public string gridHolderID;
        
        public Rendario.XT.Instrument.gen.enAutomaticQuickFlipHolderState State;
    }
}
