/*
 * Declares a dispatch-only COM interface with two callbacks. One receives a string marshaled as a
 * BSTR, the other an enAccessType value. Both are reached through their DispIds, 1 and 10, so
 * those numbers must not change.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("59524528-B467-40DC-BF23-8FA5C7DD422E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IParameterStringEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged([In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged([In] enAccessType AccessType);
    }
}
