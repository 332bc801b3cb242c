/*
 * Declares a dual COM interface whose only member returns an enumerator, which lets managed code
 * walk the collection with foreach.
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
    /// As a dual interface with no InterfaceType attribute, its GetEnumerator fills the first
    /// vtable slot after the IDispatch methods.
    /// </summary>
    [ComImport]
    [GuidAttribute("D7DBF6F6-094F-4160-9A9F-77CC4E533B1B")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVacuumCompartmentsBase : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 marks the standard enumerator member. The custom marshaler wraps the COM
        /// IEnumVARIANT as an IEnumerator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(-4)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMar" +
            "shaler, CustomMarshalers, Version=2.0.0." +
            "0, Culture=neutral, PublicKeyTo" +
            "ken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
