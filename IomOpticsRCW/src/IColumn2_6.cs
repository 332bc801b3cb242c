/*
 * Declares a COM column interface with the same eight methods as the 2_5 interface, passing the
 * mode as a bare IUnknown, but without its trailing properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

[ComImport]
[Guid("97940049-82A6-4A43-8021-5BFD946DCAF4")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumn2_6
{
    /// <summary>
    /// The mode is typed only as object in both directions, so the compiler does not check what is
    /// passed to SetMode. SetMode marshals any COM object it receives as IUnknown.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object GetMode();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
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
