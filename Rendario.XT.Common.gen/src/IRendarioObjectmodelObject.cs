/*
 * Vtable-bound lookup of objects by name. GetObject returns the object's IUnknown, while
 * GetObjectQI also takes an interface ID and returns that interface.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("A00AF8F7-2915-476D-9BD5-EBB9E1A5323E")]
    public interface IRendarioObjectmodelObject
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetObject([In, MarshalAs(UnmanagedType.BStr)] string strObjectName);
        /// <summary>
        /// riid is passed by reference to match a native REFIID parameter, and the returned
        /// IUnknown is expected to be the requested interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetObjectQI([In, MarshalAs(UnmanagedType.BStr)] string strObjectName, [In] ref Guid riid);
    }
}
