/*
 * Exposes the holder states as a COM collection that managed code can enumerate with foreach,
 * index by position, count, and translate between state values and names. GetEnumerator uses
 * DispId -4, the standard DISPID_NEWENUM, and a custom marshaler turns the COM enumerator into an
 * IEnumerator. The three get_ methods are parameterised property getters that C# cannot declare as
 * properties, so they appear as plain methods marked SpecialName.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Collection of available automatic Quick-Flip coolstage grid holder states.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("87A404E3-2951-4996-9EC1-ECC8172B2109")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4160)))]
public interface IAutomaticQuickFlipHolderStates : System.Collections.IEnumerable
{

    /// <summary>
    /// Declared with new because it hides IEnumerable.GetEnumerator. The marshaler is named by its
    /// full assembly identity in the string, so that assembly has to resolve at run time or
    /// enumeration fails.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, " +
        "Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.Runtime.InteropServices.DispIdAttribute(-4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// DispId 0 makes the indexer the default member, so late-bound callers can index the
    /// collection object directly.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(0)]
    enAutomaticQuickFlipHolderState this[[System.Runtime.InteropServices.InAttribute()] int Index]
    {
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// Count uses DispId 2. Together with the indexer, it supports a counted loop as an alternative
    /// to foreach.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    int Count
    {
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// Looks up a state from its name, passed as a BStr. Because this is declared as a method, C#
    /// callers must call get_StateByName directly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    enAutomaticQuickFlipHolderState get_StateByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Tests whether the given state value is a member of this collection, returning a bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    bool get_IsStateMember([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

    /// <summary>
    /// Works the other way from get_StateByName: it maps a state back to its name and returns it as
    /// a BStr-marshalled string.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    string get_NameByState([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);
}
