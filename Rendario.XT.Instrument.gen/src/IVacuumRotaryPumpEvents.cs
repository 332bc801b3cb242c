/*
 * Defines the IDispatch event interface of a rotary pump and a delegate matching each of its three
 * notifications: state, speed mode and color. Dispatch is by DispId, so the IDs below must match
 * those the pump sends.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // TypeDef definitions
    // delegate IVacuumRotaryPumpEvents_OnStateChanged
    [ComVisible(false)]
    public delegate void IVacuumRotaryPumpEvents_OnStateChangedEventHandler([In] VacuumRotaryPumpState State);

    // delegate IVacuumRotaryPumpEvents_OnSpeedModeChanged
    [ComVisible(false)]
    public delegate void IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler([In] VacuumRotaryPumpSpeedMode speedmode);

    // delegate IVacuumRotaryPumpEvents_OnColorChanged
    [ComVisible(false)]
    public delegate void IVacuumRotaryPumpEvents_OnColorChangedEventHandler([In] VacuumDeviceColor Color);

    // interface IVacuumRotaryPumpEvents
    [ComImport, Guid("5D9D00C8-1BFF-48E7-A53B-09B2781011D1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("OnStateChanged")]
    public interface IVacuumRotaryPumpEvents
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        void OnStateChanged([In] VacuumRotaryPumpState State);

        /// <summary>
        /// Carries the new speed mode, the same enum that IVacuumRotaryPump.GetSpeedMode reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnSpeedModeChanged([In] VacuumRotaryPumpSpeedMode speedmode);

        /// <summary>
        /// DispId 100 is also the color ID in the room, sensor, turbo pump and valve event
        /// interfaces, so keep it unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(100)]
        void OnColorChanged([In] VacuumDeviceColor Color);


        #endregion
    };
}
