/*
 * Defines the dispinterface for recorder callbacks reporting a full disk and a state change, with
 * a delegate for each.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("5BB367F6-4DA1-4FD4-866C-D38B2C782A12")]
    [ComImport]
    public interface ITemperatureStageRecordingRecorderEvents
    {
        /// <summary>
        /// DispIds 6651 and 6652 identify these callbacks, and neither callback carries data, so
        /// handlers must query the recorder for details.
        /// </summary>
        [DispId(6651)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTemperatureStageRecordingRecorderEventDiskFull();
        [DispId(6652)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTemperatureStageRecordingRecorderEventStateChanged();
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of exported type libraries.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventDiskFullEventHandler();
    [ComVisible(false)]
    public delegate void ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventStateChangedEventHandler();
}
