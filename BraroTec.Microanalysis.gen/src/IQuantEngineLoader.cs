/*
 * Declares a COM interface whose single call takes no argument and returns an
 * IQuantEngineDescriptor, so only the implementing object decides where the descriptor comes from.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("2E4BE377-027C-4967-A70A-57623DB4937C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineLoader
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineDescriptor LoadDescriptor();
    }
}
