/*
 * Defines the IDispatch events a valve raises on state, frozen-flag and color changes, each with a
 * matching delegate. The sender calls by DispId, so these IDs must match its own or the calls will
 * not reach the right method.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // TypeDef definitions
    // delegate IVacuumValveEvents_OnStateChanged
    [ComVisible(false)]
    public delegate void IVacuumValveEvents_OnStateChangedEventHandler([In] VacuumValveState State);

    // delegate IVacuumValveEvents_OnFreezedStateChanged
    [ComVisible(false)]
    public delegate void IVacuumValveEvents_OnFreezedStateChangedEventHandler([In] bool ValveIsFreezed);

    // delegate IVacuumValveEvents_OnColorChanged
    [ComVisible(false)]
    public delegate void IVacuumValveEvents_OnColorChangedEventHandler([In] VacuumDeviceColor Color);

    // interface IVacuumValveEvents
    [ComImport, Guid("5F8C0483-CD93-4F61-8604-870F49EE691F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("OnStateChanged")]
    public interface IVacuumValveEvents
    {

        #region Methods and properties
        /// <summary>
        /// DispId 0 is also the default member named on the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        void OnStateChanged([In] VacuumValveState State);

        /// <summary>
        /// Receives the new frozen flag that IVacuumValve.GetIsFreezed reads on demand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnFreezedStateChanged([In] bool ValveIsFreezed);

        /// <summary>
        /// Color uses DispId 100, as in the other vacuum event interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(100)]
        void OnColorChanged([In] VacuumDeviceColor Color);


        #endregion
    };
}
