/*
 * Declares an IUnknown-based COM interface for opening and closing a connection to a named
 * machine. Connect passes the name as a BSTR, and Disconnect takes no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [TypeLibType(256)]
    [InterfaceType(1)]
    [Guid("9ACB5961-CA6B-4649-9171-19EB5A26DE31")]
    public interface IObjectmodelServiceObjectProxy
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string Machine);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
    }
}
