/*
 * Groups four automatic-function collections behind one COM object. Each read-only property
 * returns a separate IActions reference, marshalled as a COM interface pointer. Callers pick the
 * property they need and then work through the IActions contract. None of the properties has a
 * setter, so managed code cannot replace these collections.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Grants access to sub interfaces
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("5C0062A0-1A81-4E38-A916-E0D357BB78DB")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4160)))]
public interface IAutofunctions
{

    /// <summary>
    /// Returns an IActions interface
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    IActions AutoFocuses
    {
        // Marshalled as UnmanagedType.Interface, so the caller receives a runtime-callable wrapper
        // around the returned COM pointer. The property and its getter both carry DispId 1, which
        // keeps late-bound and early-bound lookup pointing at the same member.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Returns an IActions interface
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    IActions AutoGainOffsets
    {
        // This getter is marshalled the same way as AutoFocuses, and DispId 2 is repeated on it.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Returns an IActions interface
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    IActions AutoGunTiltAlignments
    {
        // This getter is marshalled the same way as AutoFocuses, and DispId 3 is repeated on it.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Returns an IActions interface
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    IActions AutoLensAlignments
    {
        // This getter is marshalled the same way as AutoFocuses, and DispId 4 is repeated on it.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
}
