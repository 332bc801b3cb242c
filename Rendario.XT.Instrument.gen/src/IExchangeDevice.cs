/*
 * Declares a vtable-bound COM interface for one exchange device, returning its name and its
 * ExchangeDeviceState.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("2256869E-D656-415C-84B6-0AAD65137547")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IExchangeDevice
    {
        /// <summary>
        /// The name comes back as a BSTR, which the marshaler copies into a managed string and
        /// frees.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ExchangeDeviceState GetState();
    }
}
