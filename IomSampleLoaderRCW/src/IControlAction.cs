/*
 * Imports the full control action interface, the one ControlActionClass implements. It has the
 * wait, abort and progress members also declared on IControlActionBase, plus IsAvailable and
 * Start.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For an IUnknown-based imported interface the runtime calls members by vtable slot in
    /// declaration order, so this order must match the native interface, and inserting a member
    /// shifts every slot after it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("40332CCB-66EF-4EE7-94B5-A63C323E3D4D")]
    [ComImport]
    public interface IControlAction : IControlActionBase {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        /// <summary>
        /// Returns only the phase index, while GetCurrentActionPhaseInfo also returns elapsed and
        /// estimated remaining time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        /// <summary>
        /// Start is declared last, so it holds the final slot of this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
    }
}
