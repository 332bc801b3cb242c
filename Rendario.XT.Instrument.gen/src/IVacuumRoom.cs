/*
 * Imports a vacuum room's COM interface through IUnknown, so calls go by vtable slot and the order
 * of its methods must stay as declared. Each getter hands its result back in out parameters, and
 * the pressure arrives together with a validity value.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumRoom
    [ComImport, Guid("91E9330E-EB33-4620-A7FD-0568DDDF9FBB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVacuumRoom
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetState(out VacuumRoomState pState);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPressure(out double pdPressure, out VacuumRoomPressureValidity plPressureValidity);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProcessState(out VacuumRoomProcessingState pProcessingState);

        /// <summary>
        /// Returns the color directly instead of through an out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VacuumDeviceColor GetDeviceColor();


        #endregion
    };
}
