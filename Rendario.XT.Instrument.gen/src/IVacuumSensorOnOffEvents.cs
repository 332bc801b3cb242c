/*
 * Defines the IDispatch events an on/off sensor raises, state and color, with a matching delegate
 * for each. The sender calls by DispId, so the IDs here must match its own.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // TypeDef definitions
    // delegate IVacuumSensorOnOffEvents_OnStateChanged
    [ComVisible(false)]
    public delegate void IVacuumSensorOnOffEvents_OnStateChangedEventHandler([In] VacuumSensorOnOffState State);

    // delegate IVacuumSensorOnOffEvents_OnColorChanged
    [ComVisible(false)]
    public delegate void IVacuumSensorOnOffEvents_OnColorChangedEventHandler([In] VacuumDeviceColor Color);

    // interface IVacuumSensorOnOffEvents
    [ComImport, Guid("8BF3E7B2-BA81-4B8E-80BA-A652447D21C3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("OnStateChanged")]
    public interface IVacuumSensorOnOffEvents
    {

        #region Methods and properties
        /// <summary>
        /// Gets the new on/off state as the same enum that IVacuumSensorOnOff.GetState reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        void OnStateChanged([In] VacuumSensorOnOffState State);

        /// <summary>
        /// DispId 100 follows the color ID used by the other vacuum event interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(100)]
        void OnColorChanged([In] VacuumDeviceColor Color);


        #endregion
    };
}
