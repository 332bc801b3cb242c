/*
 * Imports a callback interface with one method, DockedStateChanged, which the native source calls
 * with the new enDockingState value. The matching delegate is the managed handler type for it.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("997F82BF-4054-4751-AEB1-3C5015782F25")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IDockingEvents {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DockedStateChanged([In, ComAliasName("IomSampleLoaderRCW.enDockingState")] enDockingState State);
    }
}
