/*
 * Declares a COM interface whose single call returns an IQuantEngineDataCubeSnapshot, the way in
 * to the layer and segment queries that interface offers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("4B5F1C29-595A-4BB7-AD61-B19C5CF42A8B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineDebug
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineDataCubeSnapshot GetDataCubeSnapshot();
    }
}
