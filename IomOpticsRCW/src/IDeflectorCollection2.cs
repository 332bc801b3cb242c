/*
 * Declares a deflector collection that is enumerable like IDeflectorCollection, but whose
 * enDeflector indexer hands back an untyped IUnknown object instead of an IDeflector.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;
using System.Collections;

/// <summary>
/// Each element must be cast to the interface the caller expects; an unsupported cast on a COM
/// object throws InvalidCastException.
/// </summary>
[ComImport, Guid("674A033E-C982-46DD-84E4-B99E9F6B7117") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IDeflectorCollection2 {
    // Methods
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    // Attributes
    [DispId(0)]
    object this[[ComAliasName("IomOpticsRCW.enDeflector"), In] enDeflector index] { [return: MarshalAs(UnmanagedType.IUnknown)]get; }
}

}
