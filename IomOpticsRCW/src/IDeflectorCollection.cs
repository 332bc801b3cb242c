/*
 * Declares a COM collection of deflectors that can be enumerated from .NET and is indexed by
 * enDeflector, returning a typed IDeflector for each index.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;
using System.Collections;

/// <summary>
/// GetEnumerator uses the framework's EnumeratorToEnumVariantMarshaler, which wraps the native
/// IEnumVARIANT as an IEnumerator so foreach works over the collection.
/// </summary>
[ComImport, Guid("5FB7A173-541A-4764-8081-9E9BFE139E8D") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IDeflectorCollection {
    // Methods
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    // Attributes
    [DispId(0)]
    IDeflector this[[ComAliasName("IomOpticsRCW.enDeflector"), In] enDeflector index] { [return: MarshalAs(UnmanagedType.Interface)]get; }
}

}
