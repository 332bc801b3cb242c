/*
 * Imports the vtable COM interface that lists vacuum devices, reachable either by name or by
 * position. A caller can take the count from GetDeviceCount and loop GetDeviceIdx over the
 * positions, or look up one device with GetDevice.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumServiceView
    [ComImport, Guid("A654E704-011E-4B95-94A1-D792BFFFA595"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVacuumServiceView
    {

        #region Methods and properties
        /// <summary>
        /// The name goes across as a BSTR, and the device comes back as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDevice([MarshalAs(UnmanagedType.BStr), In] string bsName, [MarshalAs(UnmanagedType.Interface)] out IVacuumDevice ppIDevice);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceCount(out int plCount);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceIdx([In] int Index, [MarshalAs(UnmanagedType.Interface)] out IVacuumDevice ppIDevice);


        #endregion
    };
}
