/*
 * Declares how managed code calls a COM enumerator over connection points. The interface is
 * IUnknown-based, so calls go through vtable slots in the order the members are declared, and
 * reordering them would send calls to the wrong native method.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("B196B285-BAB4-101A-B69C-00AA00341D07")]
    public interface IEnumConnectionPoints
    {
        /// <summary>
        /// pcFetched reports how many entries were actually written; a count below cConnections
        /// means the end of the sequence was reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteNext([In] uint cConnections, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP, out uint pcFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Skip([In] uint cConnections);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
    }
}
