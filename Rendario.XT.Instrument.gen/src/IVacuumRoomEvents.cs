/*
 * Defines the dispatch interface a vacuum room uses to notify listeners, plus one delegate per
 * notification with the same parameters. The interface is IDispatch-only, so the source calls each
 * method by DispId, and those IDs, not the declaration order, must match what the COM side sends.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // TypeDef definitions
    // delegate IVacuumRoomEvents_OnStateChanged
    [ComVisible(false)]
    public delegate void IVacuumRoomEvents_OnStateChangedEventHandler(VacuumRoomState State);

    // delegate IVacuumRoomEvents_OnPressureChanged
    [ComVisible(false)]
    public delegate void IVacuumRoomEvents_OnPressureChangedEventHandler([In] double Pressure);

    // delegate IVacuumRoomEvents_OnProcessingStateChanged
    [ComVisible(false)]
    public delegate void IVacuumRoomEvents_OnProcessingStateChangedEventHandler([In] VacuumRoomProcessingState processstate);

    // delegate IVacuumRoomEvents_OnColorChanged
    [ComVisible(false)]
    public delegate void IVacuumRoomEvents_OnColorChangedEventHandler([In] VacuumDeviceColor Color);

    // interface IVacuumRoomEvents
    [ComImport, Guid("36CBD442-AD76-4A06-B059-D20A72375661"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("OnStateChanged")]
    public interface IVacuumRoomEvents
    {

        #region Methods and properties
        /// <summary>
        /// DispId 0 is also the default member named on the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        void OnStateChanged(VacuumRoomState State);

        /// <summary>
        /// Receives only the new pressure value, without the validity that IVacuumRoom.GetPressure
        /// also returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnPressureChanged([In] double Pressure);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnProcessingStateChanged([In] VacuumRoomProcessingState processstate);

        /// <summary>
        /// Uses DispId 100, not the next number in sequence; keep it as declared so color
        /// notifications reach this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(100)]
        void OnColorChanged([In] VacuumDeviceColor Color);


        #endregion
    };
}
