/*
 * Vtable-bound description of a parameter: its access kind, its name as a BSTR and its parameter
 * type.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("D6E13D5F-D6AF-4CE8-8031-160F6D6E423E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FDual), ComImport]
    public interface IParameter
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enAccessType GetAccess();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetName();
        /// <summary>
        /// On an IParameter-typed reference, GetType() resolves to this member and returns
        /// enParameterType rather than System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enParameterType GetType();
    }
}
