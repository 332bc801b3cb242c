/*
 * Declares the COM view of a read-only collection of StagePosition objects, read through an
 * unsigned Count and an indexer with an unsigned index that carries DispId 0, the default member.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("CB319CD5-2CAB-4ABE-B602-26397D3B7650")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ICompucentricityStagePositionCollection
{
    [DispId(1)]
    uint Count
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(0)]
    StagePosition this[[In] uint index]
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}
