/*
 * Declares a COM collection of pole-tip values with the same shape as IPlasmaCleaningModes. It has
 * a DISPID_NEWENUM enumerator that is turned into an IEnumerator for foreach, a default indexer, a
 * count, and name and membership lookups.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [ComImport()]
    [Guid("34CC30E3-5069-4EE7-B452-D969F6847694")]
    [TypeLibType(((short)(4160)))]
    public interface IPoleTips : IEnumerable {
        
        /// <summary>
        /// The interface id is IEnumerable
        /// The DISPID is DISPID_NEWENUM, which identifies this property as the enumerator property
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMars" +
            "haler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b" +
            "03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Indexer
        /// </summary>
        [DispId(0)]
        enPoleTip this[[In()] int Index] {
            // DispId 0 makes the indexer the default member, so late-bound clients reach it
            // without naming it.
            [DispId(0)] get;
        }
        
        [DispId(2)]
        int Count {
            [DispId(2)] get;
        }
        
        [DispId(3)]
        enPoleTip get_StateByName([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Takes an enPoleTip value and reports whether it is part of this collection.
        /// </summary>
        [DispId(4)]
        bool get_IsStateMember([In()] enPoleTip State);
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In()] enPoleTip State);
    }
}
