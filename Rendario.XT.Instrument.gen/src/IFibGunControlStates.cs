/*
 * Presents the set of enFibGunControlState values as a COM collection. It can be walked with
 * foreach, indexed up to Count, and used to translate between state names and values or to test
 * whether a value is a member. All work happens in the COM object, and the managed side only
 * marshals integers, enums and BSTR strings. The same layout appears in the other state
 * collections, so code written for one reads the others the same way.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// As a dual interface, this one binds by declaration order for vtable calls and by DispId for
/// late-bound calls, so do not reorder members or renumber DispIds.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("DB686D8C-09B9-4A23-A9AC-8A80C3A34B9C")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibGunControlStates : global::System.Collections.IEnumerable
{
    /// <summary>
    /// The marshaler converts the enumerator obtained through DispId -4 into an IEnumerator, and
    /// new replaces the inherited GetEnumerator with this one.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
        ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
        "d50a3a")]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new global::System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// Index goes straight to the COM object; DispId 0 also lets late-bound callers reach this
    /// indexer as the default member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    enFibGunControlState this[[global::System.Runtime.InteropServices.InAttribute()] int Index]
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
    /// These SpecialName get_ methods are parameterized properties that C# exposes only as methods;
    /// the name goes in and comes back as a BSTR.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(3)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    enFibGunControlState get_StateByName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    [global::System.Runtime.InteropServices.DispIdAttribute(4)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    bool get_IsStateMember([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

    [global::System.Runtime.InteropServices.DispIdAttribute(5)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    string get_NameByState([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);
}
