/*
 * Imports a read-only COM interface for one action phase: a name, a description and an estimated
 * total time. Each getter is a native call, and BStr results come back as managed strings.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is IUnknown-based, so members are called by vtable slot in declaration order,
    /// and reordering them breaks every call.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("AE6E99FC-F50A-43CD-A211-51A33B7D6611")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IActionPhase {
    
        // Properties
        [DispId(1610678272)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678273)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678274)]
        int EstimatedTotalTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
