/*
 * Declares a COM factory whose only call, Create, takes no arguments and returns an IQuantMetadata
 * interface pointer from the native implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("8F7C8C18-DB86-4BF4-8628-9C18D1D27E9D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantMetadataFactory
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantMetadata Create();
    }
}
