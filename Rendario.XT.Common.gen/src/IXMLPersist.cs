/*
 * Declares an IUnknown-only COM interface that passes an XML string in through Load and returns
 * one through Save.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("38021BF4-DB7B-40DE-8DD7-F74863EEB7FD"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IXMLPersist
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string xmlString);
        /// <summary>
        /// The XML comes back through an out BSTR rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save([Out, MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
