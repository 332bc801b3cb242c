/*
 * Declares a COM interface whose Build call takes an IQuantEngine and returns an
 * IQuantEngineDescriptor, both passed as COM interface pointers as the
 * MarshalAs(UnmanagedType.Interface) attributes require.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("9B660C98-6E57-4AC1-B8A9-7B67EE9D7555")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineDescriptorBuilder
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineDescriptor Build([In][MarshalAs(UnmanagedType.Interface)] IQuantEngine engine);

    }
}
