/*
 * Declares a COM collection of enVacuumCleanConnectFlushMode values. It supports enumeration,
 * indexing and a count, maps names to states and back, and tests membership.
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
    /// With FDual and no InterfaceType attribute, this interface is dual. Early-bound calls depend
    /// on the declaration order of the members, so that order must be kept.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("26A24C16-DB80-49CD-BC91-99D62521AE5F")]
    public interface IVacuumCleanConnectFlushModes : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 identifies the standard enumerator. The custom marshaler exposes the returned
        /// IEnumVARIANT as an IEnumerator for foreach.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(-4)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMar" +
            "shaler, CustomMarshalers, Version=2.0.0." +
            "0, Culture=neutral, PublicKeyTo" +
            "ken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 marks the indexer as the dispatch default member.
        /// </summary>
        [DispIdAttribute(((int)(0)))]
        enVacuumCleanConnectFlushMode this[[InAttribute()] int Index] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(((int)(0)))]
            get;
        }
        
        /// <summary>
        /// Count has DispId 2, and DispId 1 is not used by any member here.
        /// </summary>
        [DispIdAttribute(((int)(2)))]
        int Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(((int)(2)))]
            get;
        }
        
        /// <summary>
        /// C# lacks named properties with parameters, so these getters take the form of get_
        /// methods marked SpecialName.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(3)))]
        [SpecialNameAttribute()]
        enVacuumCleanConnectFlushMode get_StateByName([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        [SpecialNameAttribute()]
        bool get_IsStateMember([InAttribute()] enVacuumCleanConnectFlushMode State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        [SpecialNameAttribute()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([InAttribute()] enVacuumCleanConnectFlushMode State);
    }
}
