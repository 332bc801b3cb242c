/*
 * Declares a COM interface with one call that receives an IQuantEngineDescriptor as an interface
 * pointer and returns nothing; a failing HRESULT from it surfaces as a managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("F2BA942A-50BA-4B40-9CDC-2F65D0D8C651")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineSaver
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveDescriptor([In][MarshalAs(UnmanagedType.Interface)] IQuantEngineDescriptor descriptor);
    }
}
