/*
 * Defines the event dispinterface for the temperature stage preference state control, together
 * with one delegate per callback for managed handlers. Callbacks report the current and target
 * state, completion, changes to whether control and abort are possible, individual states becoming
 * allowed or disallowed, errors, and a synchronization value. The source invokes each callback by
 * its DispId, so those ids must match the server's event source.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Because this is a pure dispinterface, a sink is called only through IDispatch::Invoke, and
    /// the member order has no effect.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("B9B8F6F9-D22C-4F3D-AB58-A7A41D8CE7C8")]
    [ComImport]
    public interface ITemperatureStagePreferenceStateControlEvents
    {
        /// <summary>
        /// DispId 4 reports the state actually reached, while DispId 5 reports the requested
        /// target.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnValueChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
        /// <summary>
        /// OnFinished carries no data, so handlers that need the outcome must read it from the
        /// control.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFinished();
        /// <summary>
        /// These two bool callbacks report whether the control can currently be driven or aborted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnControllableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnAbortableChanged([In] bool Value);
        /// <summary>
        /// Each of these callbacks names one state whose availability changed, not the whole
        /// allowed set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OnStateAllowedChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
        /// <summary>
        /// The Error argument is an HRESULT marshaled as a 32-bit integer, not an exception.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);
        /// <summary>
        /// The synchronization value arrives as a plain integer, unlike the bool flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void _OnSynchronizedChanged([In][MarshalAs(UnmanagedType.I4)] int Value);
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of exported type libraries; they serve managed
    /// subscribers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler();
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
    /// <summary>
    /// The double underscore comes from prefixing the interface name to a callback name that
    /// already starts with an underscore.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] int Value);
}
