/*
 * Imports a valve's vtable COM interface, which reports its state enum, whether it is frozen, and
 * its display color.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumValve
    [ComImport, Guid("638A5B32-C7F5-4FDA-B059-8E8F7DA95B85"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVacuumValve
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetState(out VacuumValveState pState);

        /// <summary>
        /// The flag comes back in pbFreezed; OnFreezedStateChanged in IVacuumValveEvents pushes the
        /// same value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetIsFreezed(out bool pbFreezed);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VacuumDeviceColor GetDeviceColor();


        #endregion
    };
}
