/*
 * Declares a COM column interface whose members and order match the 2_3 interface line for line.
 * It differs only by the GUID that QueryInterface asks for.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

/// <summary>
/// This is a separate interface, so casting an object to it performs a QueryInterface for this
/// GUID. The cast throws InvalidCastException if the object does not implement it.
/// </summary>
[ComImport]
[Guid("46951B6E-6903-43E6-AD47-B9F45532AEDD")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumn2_4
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
