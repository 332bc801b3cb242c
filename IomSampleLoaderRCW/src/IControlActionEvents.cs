/*
 * Imports the callback interface named as ControlActionClass's event source. It redeclares the
 * four base callbacks in the same order and adds AvailabilityChanged, which carries the
 * AvailabilityStatusInfo type that IsAvailable returns.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("DB72AD05-7993-4BB0-94A6-6F9AF83E5AD9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IControlActionEvents : IControlActionBaseEvents {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionCompleted([In] ActionResultInfo result);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionPhaseChanged([In] CurrentPhaseInfo phaseInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentProgressDescriptionChanged([In, MarshalAs(UnmanagedType.BStr)] string desc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EstimatedRemainingTimeReestimated([In] int seconds);
        /// <summary>
        /// Declared after the base callbacks so they keep their slots, leaving AvailabilityChanged
        /// in the fifth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AvailabilityChanged([In] AvailabilityStatusInfo available);
    }
}
