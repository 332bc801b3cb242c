/*
 * Imports an indexable, enumerable COM collection whose items come back as untyped IUnknown
 * objects, which callers cast to the interface they need. GetEnumerator's custom marshaler wraps
 * the native enumerator as a .NET IEnumerator, so foreach works directly on the collection.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B453D812-5910-4331-92B8-F3A539BF6841")]
    [ComImport]
    public interface IActionPhaseCollection {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    
        // Properties
        [DispId(1610678273)]
        object this[int index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        /// <summary>
        /// Count is a native call on every read, and the index range the indexer accepts is decided
        /// natively.
        /// </summary>
        [DispId(1610678274)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
