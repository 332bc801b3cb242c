/*
 * Defines the dispinterface that a COM temperature stage state control calls back on. It reports
 * current and target state, completion, changes to whether control and abort are possible, states
 * becoming allowed or disallowed, errors, and a synchronization value. Delegates are declared here
 * for the abortable and controllable callbacks.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Being a pure dispinterface, it is invoked only through IDispatch, so each callback is
    /// matched by its DispId rather than by its position.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("B080C359-5B19-4983-84DB-FCC16D01352C")]
    [ComImport]
    public interface ITemperatureStageStateControlEvents
    {
        /// <summary>
        /// DispId 4 reports the state reached, while DispId 5 reports the requested target.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnValueChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStageState State);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStageState State);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFinished();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnControllableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnAbortableChanged([In] bool Value);
        /// <summary>
        /// Each of these callbacks names the single state whose availability changed.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStageState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void OnStateDisallowedChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStageState State);
        /// <summary>
        /// The Error argument is an HRESULT delivered as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void _OnSynchronizedChanged([In][MarshalAs(UnmanagedType.I4)] int Value);
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of exported type libraries.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void ITemperatureStageStateControlEvents_OnControllableChangedEventHandler([In] bool Value);
}
