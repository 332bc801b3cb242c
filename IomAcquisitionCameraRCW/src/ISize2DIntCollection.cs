/*
 * Declares a read-only COM collection of Size2DInt items with a count, an indexer and an
 * enumerator for looping by index or with foreach.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.Common.gen;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0D994D96-8E39-4B9F-9DE3-51E0DDEEFDA0")]
    public interface ISize2DIntCollection
    {
        /// <summary>
        /// The wrapped enumerator yields each item as object, so foreach code casts it to
        /// Size2DInt.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member; items return as COM interface pointers.
        /// </summary>
        [DispId(0)]
        Size2DInt this[[In] int index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
