/*
 * Imports a second control action interface derived from IControlActionBase2, with the same
 * members and order as IControlAction. Unlike IControlActionBase, its base declares no
 * SupportsAbort or ActionPhaseList.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls are bound by vtable slot in declaration order, so the member order here must match the
    /// native interface.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3FCE8511-9C44-4166-9E5A-9763B94C8DED")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IControlAction2 : IControlActionBase2 {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        /// <summary>
        /// Returns the CurrentPhaseInfo struct by value, a snapshot that does not change as the
        /// action advances.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
    }
}
