/*
 * Imports a second base action interface under its own Guid, with the wait, abort and progress
 * members in the same order as IControlActionBase but without SupportsAbort or ActionPhaseList.
 * IControlAction2 derives from it.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("305BF85E-578A-4B3E-9BAF-3373142C22CD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IControlActionBase2 {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        /// <summary>
        /// Returns a CurrentPhaseInfo struct by value, copied from the native side at the time of
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetCurrentProgressDescription();
    }
}
