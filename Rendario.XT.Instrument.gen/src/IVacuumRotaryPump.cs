/*
 * Imports a rotary pump's COM interface by vtable, so its method order is fixed by the COM side.
 * State, speed mode and pump type come back as enum out parameters, and the type is also available
 * as a name string.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumRotaryPump
    [ComImport, Guid("46194D13-4952-4C04-B8C0-E94109CD57DF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVacuumRotaryPump
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetState(out VacuumRotaryPumpState pState);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpeedMode(out VacuumRotaryPumpSpeedMode plMode);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPumpType(out VacuumRotaryPumpType penType);

        /// <summary>
        /// The name comes back as a BSTR, which the interop marshaler converts to a .NET string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPumpTypeName([MarshalAs(UnmanagedType.BStr)] out string pbsName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VacuumDeviceColor GetDeviceColor();


        #endregion
    };
}
