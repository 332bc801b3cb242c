/*
 * Defines the dispinterface for recording callbacks, one reporting a changed sample count and one
 * reporting lost data, plus a delegate for each so managed code can subscribe.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// As a pure dispinterface, it is called only through IDispatch using the DispIds below.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("894AC5D9-BE1A-4E47-8B91-D2D2CD4AFEB1")]
    [ComImport]
    public interface ITemperatureStageRecordingEvents
    {
        /// <summary>
        /// DispIds 6551 and 6552 must match the ids the COM source uses; both callbacks carry a
        /// 32-bit Count.
        /// </summary>
        [DispId(6551)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTemperatureStageRecordingEventSamplesCountChanged([In][MarshalAs(UnmanagedType.I4)] int Count);
        [DispId(6552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTemperatureStageRecordingEventDataLost([In][MarshalAs(UnmanagedType.I4)] int Count);
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of exported type libraries.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler([In][MarshalAs(UnmanagedType.I4)] int Count);
    [ComVisible(false)]
    public delegate void ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler([In][MarshalAs(UnmanagedType.I4)] int Count);
}
