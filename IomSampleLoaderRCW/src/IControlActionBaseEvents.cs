/*
 * Imports the callback interface a control action's event source calls. It reports completion with
 * an ActionResultInfo, phase changes with a CurrentPhaseInfo, new progress text, and a
 * re-estimated remaining time. ControlActionBaseClass names it as its event source, and one
 * delegate type per method gives managed code a handler for each callback.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("CD14551D-E7A2-43DA-A3CE-2C0FB21C2647")]
    [ComImport]
    public interface IControlActionBaseEvents {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionCompleted([In] ActionResultInfo result);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionPhaseChanged([In] CurrentPhaseInfo phaseInfo);
        /// <summary>
        /// The BStr argument arrives in the handler as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentProgressDescriptionChanged([In, MarshalAs(UnmanagedType.BStr)] string desc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EstimatedRemainingTimeReestimated([In] int seconds);
    }
}
