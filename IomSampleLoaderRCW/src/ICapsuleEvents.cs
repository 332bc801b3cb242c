/*
 * Pairs a COM callback interface with a matching delegate. The native source calls
 * CapsulePresenceChanged on a sink, and the delegate, with the same enCapsulePresence parameter,
 * is the managed handler type for that callback.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) hides the delegate from COM, so it serves managed subscribers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICapsuleEvents_CapsulePresenceChangedEventHandler([In] [ComAliasName("IomSampleLoaderRCW.enCapsulePresence")] enCapsulePresence presence);

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DBFE1BD7-23FC-42C3-932C-1F419737FAB0")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface ICapsuleEvents {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CapsulePresenceChanged([In, ComAliasName("IomSampleLoaderRCW.enCapsulePresence")] enCapsulePresence presence);
    }
}
