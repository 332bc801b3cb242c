/*
 * Declares a COM column interface holding only the mode and scan-rotation accessors plus a
 * read-only PrespecimenBlanker object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

[ComImport]
[Guid("DFC2FF10-5CAF-4021-9263-F9C68BC83233")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumn2_7
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object GetMode();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
    [MethodImpl(MethodImplOptions.InternalCall)]
    double GetScanRotation();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetScanRotation([In] double Angle);

        /// <summary>
        /// This getter sits right after SetScanRotation, at vtable slot 7. It returns an
        /// IUnknown-marshaled object that the caller must cast.
        /// </summary>
        object PrespecimenBlanker { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }
    }
