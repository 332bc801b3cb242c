/*
 * Wraps a COM collection of enFegStateMachineState values: it can be enumerated, read by position
 * up to Count, and queried to map a name to a state, check membership, or map a state to its name.
 * Each member is an InternalCall on the COM object. Callers typically pair get_IsStateMember with
 * get_NameByState to avoid asking for the name of a value outside the set.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Dual interface: vtable calls follow declaration order and late-bound calls follow DispIds, so
/// both must stay unchanged.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("FC4802DA-5436-48CE-A933-01551CBF08BE")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFegStateMachineStates : global::System.Collections.IEnumerable
{
    /// <summary>
    /// The custom marshaler turns the COM enumerator returned for DispId -4 into an IEnumerator,
    /// which lets foreach iterate the states.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
        ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
        "d50a3a")]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new global::System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// The indexer and Count use DispIds 0 and 2, the same as the other state collections here, so
    /// the same late-bound code can read any of them.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    enFegStateMachineState this[[global::System.Runtime.InteropServices.InAttribute()] int Index]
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

    [global::System.Runtime.InteropServices.DispIdAttribute(3)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    enFegStateMachineState get_StateByName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    /// <summary>
    /// A C# enum variable can hold any integer, not only a defined enFegStateMachineState, so this
    /// membership test is the way to check a value before using it elsewhere.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(4)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    bool get_IsStateMember([global::System.Runtime.InteropServices.InAttribute()] enFegStateMachineState State);

    /// <summary>
    /// The name comes back as a BSTR and is marshaled into a managed string.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(5)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    string get_NameByState([global::System.Runtime.InteropServices.InAttribute()] enFegStateMachineState State);
}
