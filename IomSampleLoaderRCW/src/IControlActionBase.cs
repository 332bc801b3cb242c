/*
 * Imports the base control action interface, which ControlActionBaseClass implements. A caller can
 * block in Wait for an ActionResultInfo, call Abort, and read the current phase, the phase details
 * and the progress text. It also exposes SupportsAbort and the phase list.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are bound to vtable slots in declaration order, so reordering or inserting them
    /// changes which native method each call reaches.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("24E00637-0172-4850-94B5-D5B5A7CBA87A")]
    [ComImport]
    public interface IControlActionBase {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentProgressDescription();
    
        bool SupportsAbort { get; }
        /// <summary>
        /// Marshaled as a typed interface, so the result is usable as an IActionPhaseCollection
        /// without a cast.
        /// </summary>
        IActionPhaseCollection ActionPhaseList { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
}
