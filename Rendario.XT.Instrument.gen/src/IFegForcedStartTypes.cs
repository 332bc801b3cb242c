/*
 * Exposes a COM collection of enFegForcedStartType values to managed code, with lookups between
 * values and their names. Callers can walk it with foreach, read items by position with Count as
 * the size, turn a name into a value, test whether a value belongs to the set, and turn a value
 * back into a name. Every member is an InternalCall into the COM object, so the managed side only
 * marshals arguments and results.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// The interface is dual, so the declaration order below fixes the vtable slots and the DispIds fix
/// late-bound calls; reordering members or changing a DispId breaks calls into the COM object.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("12241261-4E5F-4C07-B07B-59137ABAB54D")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFegForcedStartTypes : global::System.Collections.IEnumerable
{
  /// <summary>
  /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the returned
  /// IEnumVARIANT as an IEnumerator so foreach works, and new hides the inherited
  /// IEnumerable.GetEnumerator behind this COM-backed one.
  /// </summary>
  [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
  [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
      ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
      "d50a3a")]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  new global::System.Collections.IEnumerator GetEnumerator();
  
  /// <summary>
  /// DispId 0 makes this indexer the default member for late-bound callers. Index goes to the COM
  /// object unchecked, and no range test happens on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DispIdAttribute(0)]
  enFegForcedStartType this[[global::System.Runtime.InteropServices.InAttribute()] int Index]
  {
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    get;
  }
  
  [global::System.Runtime.InteropServices.DispIdAttribute(2)]
  int Count
  {
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispIdAttribute(2)]
    get;
  }
  
  /// <summary>
  /// C# cannot declare named parameterized properties, so the get_ methods marked SpecialName are
  /// called as plain methods; Name crosses as a BSTR.
  /// </summary>
  [global::System.Runtime.InteropServices.DispIdAttribute(3)]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
  enFegForcedStartType get_StateByName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

  [global::System.Runtime.InteropServices.DispIdAttribute(4)]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
  bool get_IsStateMember([global::System.Runtime.InteropServices.InAttribute()] enFegForcedStartType State);

  [global::System.Runtime.InteropServices.DispIdAttribute(5)]
  [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
  string get_NameByState([global::System.Runtime.InteropServices.InAttribute()] enFegForcedStartType State);
}
