/*
 * Vtable-bound interface that connects to a named machine using an explicit user name, password
 * and domain, all passed as BSTR strings.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0B08E917-F9B8-4BBA-AFDB-8ACB96B8ECB7"), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IRendarioObjectModelObjectMultiUser
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConnectAsUser([In, MarshalAs(UnmanagedType.BStr)] string strMachineName, [In, MarshalAs(UnmanagedType.BStr)] string strUserName, [In, MarshalAs(UnmanagedType.BStr)] string strPassword, [In, MarshalAs(UnmanagedType.BStr)] string strDomainName);
    }
}
