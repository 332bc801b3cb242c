/*
 * Exposes a COM collection of plasma cleaning modes that .NET code can walk with foreach, index
 * into, count, and use to translate between mode values and their names. The interface has no
 * InterfaceType attribute, so it binds as dual, and its members' vtable order must stay as
 * declared.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [ComImport()]
    [Guid("C8838376-0186-4FA3-A8D3-1309D30B2E7A")]
    [TypeLibType(((short)(4160)))]
    public interface IPlasmaCleaningModes : IEnumerable {
        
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
        enPlasmaCleaningMode this[[In()] int Index] {
            [DispId(0)] get;
        }
        
        [DispId(2)]
        int Count {
            [DispId(2)] get;
        }
        
        /// <summary>
        /// Looks up a mode by its name string. get_NameByState at DispId 5 goes the other way, and
        /// get_IsStateMember tests whether a value belongs to this collection.
        /// </summary>
        [DispId(3)]
        enPlasmaCleaningMode get_StateByName([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(4)]
        bool get_IsStateMember([In()] enPlasmaCleaningMode State);
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In()] enPlasmaCleaningMode State);
    }
}
