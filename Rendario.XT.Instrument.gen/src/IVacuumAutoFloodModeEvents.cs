/*
 * Dispatch-only event interface that the COM source calls as the auto flood mode changes. It
 * reports value and target updates, completion, the controllable and abortable flags, allowed and
 * disallowed states, errors, and an integer synchronization value.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("6867236D-F0AF-44D6-BC2F-FFE7FAE34BD0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IVacuumAutoFloodModeEvents
    {
        /// <summary>
        /// Members are listed out of DispId order. Dispatch calls match on DispId, so the numbers
        /// must stay as they are, while the order does not matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnValueChanged([In] enVacuumAutoFloodMode State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnTargetValueChanged([In] enVacuumAutoFloodMode State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void OnFinished();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnControllableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnAbortableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnStateAllowedChanged([In] enVacuumAutoFloodMode State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnStateDisallowedChanged([In] enVacuumAutoFloodMode State);
        /// <summary>
        /// Error arrives as an HRESULT, not as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void _OnSynchronizedChanged([In] int Value);
    }
}
