/*
 * Holds an IsControllable value as a 16-bit integer, a moduleID BSTR, a hintID and parameters
 * marshaled as a VARIANT; GetGridHolderControllabilityInfo returns it.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;



    [StructLayout(LayoutKind.Sequential)]
    [Guid("6FCFB52B-0BA8-4508-BBE6-45B5AAF2D53F")]
    public struct AutomaticQuickFlipGridHolderControllabilityInfo {
        public short IsControllable;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string moduleID;
        
        public int hintID;
        
        [MarshalAs(UnmanagedType.Struct)]
        public System.Object parameters;
    }
}
