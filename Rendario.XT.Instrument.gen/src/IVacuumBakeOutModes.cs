/*
 * Declares a COM collection of enVacuumBakeOutMode values. It can be enumerated, indexed and
 * counted, and it maps names to states and back and tests whether a state belongs to it.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    /// <summary>
    /// FDual with no InterfaceType attribute makes interop treat this as a dual interface.
    /// Early-bound calls then use vtable slots in declaration order, so inserting, removing or
    /// reordering a member shifts every later slot.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("1B759173-8E4E-46F2-A9DD-C32DF5A3379D")]
    public interface IVacuumBakeOutModes : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler turns the object's
        /// IEnumVARIANT into an IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(-4)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMar" +
            "shaler, CustomMarshalers, Version=2.0.0." +
            "0, Culture=neutral, PublicKeyTo" +
            "ken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes the indexer the default member of the dispatch interface.
        /// </summary>
        [DispIdAttribute(((int)(0)))]
        enVacuumBakeOutMode this[[InAttribute()] int Index] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(((int)(0)))]
            get;
        }
        
        [DispIdAttribute(((int)(2)))]
        int Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(((int)(2)))]
            get;
        }
        
        /// <summary>
        /// C# cannot declare named properties with parameters, so this and the next two getters
        /// appear as get_ methods marked SpecialName.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(3)))]
        [SpecialNameAttribute()]
        enVacuumBakeOutMode get_StateByName([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        [SpecialNameAttribute()]
        bool get_IsStateMember([InAttribute()] enVacuumBakeOutMode State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        [SpecialNameAttribute()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([InAttribute()] enVacuumBakeOutMode State);
    }
}
