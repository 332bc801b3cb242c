/*
 * Declares a COM collection whose indexer, name lookup, membership test and name-by-state lookup
 * all use enVacuumBakeOut_GIVBehavior values. It can also be counted and enumerated with foreach.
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
    /// This is a dual interface, since FDual is set and InterfaceType is absent. Its vtable slots
    /// follow declaration order, so the members must not be reordered, inserted or removed.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("ED64B291-1253-43FE-AAA9-3F41FF959EBF")]
    public interface IVacuumBakeOuts : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard enumerator id. The custom marshaler wraps the COM IEnumVARIANT
        /// as a managed IEnumerator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(-4)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMar" +
            "shaler, CustomMarshalers, Version=2.0.0." +
            "0, Culture=neutral, PublicKeyTo" +
            "ken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes this indexer the default dispatch member. Its element type is
        /// enVacuumBakeOut_GIVBehavior.
        /// </summary>
        [DispIdAttribute(((int)(0)))]
        enVacuumBakeOut_GIVBehavior this[[InAttribute()] int Index] {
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
        /// The type library exposes these as property getters that take parameters, which C# can
        /// only declare as get_ methods marked SpecialName.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(3)))]
        [SpecialNameAttribute()]
        enVacuumBakeOut_GIVBehavior get_StateByName([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        [SpecialNameAttribute()]
        bool get_IsStateMember([InAttribute()] enVacuumBakeOut_GIVBehavior State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        [SpecialNameAttribute()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([InAttribute()] enVacuumBakeOut_GIVBehavior State);
    }
}
