/*
 * Declares the dual COM collection of detectors, so C# code can foreach over it, index it with an
 * int and read Count.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// In a ComImport interface, the declaration order of members fixes the vtable slots.
    /// Reordering them breaks calls made through the vtable.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("57E48D90-782F-483D-A662-1A095A24320D")]
    public interface IxTDetectors : IEnumerable {

        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator. The new keyword redeclares IEnumerable's method so
        /// that it gets its own COM slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        IDetector this[[In] int nIndex] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Count is exposed as a get-only property, so it has no setter slot.
        /// </summary>
        [DispId(1)]
        int Count {
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
    }
}
