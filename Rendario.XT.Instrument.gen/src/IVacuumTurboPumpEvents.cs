/*
 * Defines the IDispatch event interface a turbo pump uses to report changes, with a delegate per
 * notification carrying the same single argument. The events mirror IVacuumTurboPump's getters:
 * state, speed-ready signal, speed percentage, standby mode, fan state and color. Calls arrive by
 * DispId, so the IDs, not the order of declaration, must match the sender.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // TypeDef definitions
    // delegate IVacuumTurboPumpEvents_OnStateChanged
    [ComVisible(false)]
    public delegate void IVacuumTurboPumpEvents_OnStateChangedEventHandler([In] VacuumTurboPumpState State);

    // delegate IVacuumTurboPumpEvents_OnSpeedReadySignalChanged
    [ComVisible(false)]
    public delegate void IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler([In] bool SpeedReadyIsOn);

    // delegate IVacuumTurboPumpEvents_OnSpeedPercentageChanged
    [ComVisible(false)]
    public delegate void IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler([In] int Speed);

    // delegate IVacuumTurboPumpEvents_OnStandbyModeChanged
    [ComVisible(false)]
    public delegate void IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler([In] bool StandByModeIsOn);

    // delegate IVacuumTurboPumpEvents_OnFanStateModeChanged
    [ComVisible(false)]
    public delegate void IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler([In] bool FanIsOn);

    // delegate IVacuumTurboPumpEvents_OnColorChanged
    [ComVisible(false)]
    public delegate void IVacuumTurboPumpEvents_OnColorChangedEventHandler([In] VacuumDeviceColor Color);

    // interface IVacuumTurboPumpEvents
    [ComImport, Guid("E9578856-27D3-4B4F-A51F-12C17C594406"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("OnStateChanged")]
    public interface IVacuumTurboPumpEvents
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        void OnStateChanged([In] VacuumTurboPumpState State);

        /// <summary>
        /// Carries the new speed-ready flag, the value that GetSpeedReady reads on demand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnSpeedReadySignalChanged([In] bool SpeedReadyIsOn);

        /// <summary>
        /// Carries the speed as an int, the same quantity GetSpeedPercentage returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnSpeedPercentageChanged([In] int Speed);

        /// <summary>
        /// True when standby is on, matching GetStandByMode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnStandbyModeChanged([In] bool StandByModeIsOn);

        /// <summary>
        /// Carries one boolean, the value GetFanIsOn returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnFanStateModeChanged([In] bool FanIsOn);

        /// <summary>
        /// DispId 100 matches the color ID used by the other vacuum event interfaces; changing it
        /// would stop color calls from reaching this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(100)]
        void OnColorChanged([In] VacuumDeviceColor Color);


        #endregion
    };
}
