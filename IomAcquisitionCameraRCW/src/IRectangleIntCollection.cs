/*
 * Declares a read-only COM collection of RectangleInt items with a count, an indexer and an
 * enumerator, so callers loop by index or with foreach.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.Common.gen;

namespace IomAcquisitionCameraRCW
{
    [Guid("70C2C955-0E6D-452D-A1E2-FA6AC09C6692")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRectangleIntCollection
    {
        /// <summary>
        /// The custom marshaler wraps the object's COM enumerator as an IEnumerator, so foreach
        /// yields each item as object, to be cast to RectangleInt.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member for automation clients.
        /// </summary>
        [DispId(0)]
        RectangleInt this[[In] int index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
