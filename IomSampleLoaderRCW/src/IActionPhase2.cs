/*
 * Imports a second phase interface under its own Guid, with the same three read-only members in
 * the same order as IActionPhase. A reference of one type casts to the other only if the native
 * object answers QueryInterface for both Guids.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("C82E2CEF-3DBF-4028-80B3-9B14C7DFDFB6")]
    [ComImport]
    public interface IActionPhase2 {
    
        // Properties
        [DispId(1610678272)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678273)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678274)]
        int EstimatedTotalTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
