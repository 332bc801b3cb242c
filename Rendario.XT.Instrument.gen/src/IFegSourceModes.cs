/*
 * Gives managed code a read-only COM collection of enFegSourceMode values together with name
 * lookups in both directions. GetEnumerator handles enumeration and the indexer handles positional
 * reads, with Count as the size. get_StateByName, get_IsStateMember and get_NameByState map names
 * to values, test membership and map values back to names. Every call is forwarded to the COM
 * object.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Because the interface is dual, slot order and DispIds both matter, so keep the declarations in
/// this order and keep their numbers.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("22C75D1F-377A-4E8E-9E83-C89E92CC158E")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFegSourceModes : global::System.Collections.IEnumerable
{
  /// <summary>
  /// Bridges COM enumeration (DispId -4) to IEnumerator through the named custom marshaler, which
  /// is what lets foreach iterate the modes.
  /// </summary>
  [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
  [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
      ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
      "d50a3a")]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  new global::System.Collections.IEnumerator GetEnumerator();

  [global::System.Runtime.InteropServices.DispIdAttribute(0)]
  enFegSourceMode this[[global::System.Runtime.InteropServices.InAttribute()] int Index]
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
  /// The SpecialName get_ methods stand for named parameterized properties, which C# cannot
  /// declare, so callers invoke them as methods; the name is marshaled as a BSTR.
  /// </summary>
  [global::System.Runtime.InteropServices.DispIdAttribute(3)]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
  enFegSourceMode get_StateByName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

  [global::System.Runtime.InteropServices.DispIdAttribute(4)]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
  bool get_IsStateMember([global::System.Runtime.InteropServices.InAttribute()] enFegSourceMode State);

  /// <summary>
  /// The returned BSTR arrives as a managed string, and the interop layer frees the native copy, so
  /// the caller has nothing to release.
  /// </summary>
  [global::System.Runtime.InteropServices.DispIdAttribute(5)]
  [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
  [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
  string get_NameByState([global::System.Runtime.InteropServices.InAttribute()] enFegSourceMode State);
}
