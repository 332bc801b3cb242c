/*
 * Imports the vtable COM interface of an on/off vacuum sensor, which offers its state as an out
 * parameter and its display color as a return value.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumSensorOnOff
    [ComImport, Guid("E28E3CD2-E7E7-4380-85A4-509825EFF87A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVacuumSensorOnOff
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetState(out VacuumSensorOnOffState pState);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VacuumDeviceColor GetDeviceColor();


        #endregion
    };
}
