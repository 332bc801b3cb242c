/*
 * Declares a COM column interface for reading and replacing the mode object, scan rotation, beam
 * blanking and forced-blank state. Calls go through the COM vtable in declaration order, and a
 * failing HRESULT is thrown as a .NET exception instead of being returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

/// <summary>
/// Slots follow IUnknown's three, so GetMode is slot 3 and GetForcedBlankState is slot 10. Moving
/// any member shifts every later call to the wrong native method.
/// </summary>
[ComImport]
[Guid("74A9F6C6-6305-49A0-81E7-0C06199802CD")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumn2_3
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IColumnMode2 GetMode();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
    [MethodImpl(MethodImplOptions.InternalCall)]
    double GetScanRotation();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetScanRotation([In] double Angle);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BlankBeam();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void UnblankBeam();
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetBeamBlanked();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
    enForcedBlankState GetForcedBlankState();
}
