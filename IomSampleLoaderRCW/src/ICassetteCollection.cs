/*
 * Imports an indexable, enumerable COM collection whose items come back as untyped IUnknown
 * objects for the caller to cast. The custom marshaler on GetEnumerator lets foreach walk the
 * native enumerator.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("BF4D2F40-09E5-47EC-AEAA-EF781257C92C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface ICassetteCollection {
    
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    
        // Properties
        [DispId(1610678273)]
        object this[int index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        /// <summary>
        /// Count is a native call on every read, and the valid index range is decided by the native
        /// object.
        /// </summary>
        [DispId(1610678274)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
