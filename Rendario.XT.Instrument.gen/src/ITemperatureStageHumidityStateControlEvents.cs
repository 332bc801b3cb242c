/*
 * Defines the event interface through which the COM humidity state control calls back, along with
 * one delegate per callback for managed subscribers. Callbacks report the current and target
 * state, completion, changes to whether control and abort are possible, states becoming allowed or
 * disallowed, errors, and a synchronization value. Because the source raises each event through
 * IDispatch::Invoke, the DispId identifies the callback and the member order does not.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// InterfaceIsIDispatch makes this a pure dispinterface, so a sink implementing it is reached
    /// only through IDispatch and never through a vtable.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("7A9BF497-E4C5-4267-9242-A052DC7217CB")]
    [ComImport]
    public interface ITemperatureStageHumidityStateControlEvents
    {
        /// <summary>
        /// DispIds 4 and 5 separate a change in the current state from a change in the requested
        /// target state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnValueChanged([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
        /// <summary>
        /// OnFinished carries no argument, so a handler must query the control if it needs the
        /// resulting state.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFinished();
        /// <summary>
        /// DispIds 2 and 3 report as bools whether the control can currently be driven or aborted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnControllableChanged([In] bool Value);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnAbortableChanged([In] bool Value);
        /// <summary>
        /// Each of these callbacks carries the single state whose availability changed, not the
        /// full set of allowed states.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OnStateAllowedChanged([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void OnStateDisallowedChanged([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
        /// <summary>
        /// MarshalAs Error passes the value as an HRESULT, so a handler receives the COM error code
        /// as a 32-bit integer rather than as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);
        /// <summary>
        /// Unlike the bool flags above, the synchronization value arrives as a plain 32-bit
        /// integer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([In][MarshalAs(UnmanagedType.I4)] int Value);
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from this assembly,
    /// so only managed subscribers use them.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnAbortableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnControllableChangedEventHandler([In] bool Value);
    /// <summary>
    /// This keeps the HRESULT marshaling of OnError, so the handler sees the same integer code the
    /// sink receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnFinishedEventHandler();
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnStateAllowedChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnStateDisallowedChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnTargetValueChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents_OnValueChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
    /// <summary>
    /// The double underscore in this name comes from joining the interface name with the callback
    /// name, which already begins with an underscore.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStageHumidityStateControlEvents__OnSynchronizedChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] int Value);
}
