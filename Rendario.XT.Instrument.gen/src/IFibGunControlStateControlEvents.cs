/*
 * Defines the dispatch-only event interface a COM state-control source raises, with a managed
 * delegate for each event that matches its parameter list. The events report the current and
 * target state, a finished signal, changes in controllable and abortable flags, states becoming
 * allowed or disallowed, errors, and a synchronization change. State events pass
 * enFibGunControlState, the two flags pass bool, and the error passes an int marked as an error
 * code. Matching is by DispId, so the methods can be declared out of DispId order without harm.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] bool Value);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] bool Value);

/// <summary>
/// MarshalAs Error marks Error as an HRESULT-style code (VT_ERROR under IDispatch) rather than an
/// ordinary integer; the delegate repeats the marking so both sides agree.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnFinishedEventHandler();

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

/// <summary>
/// The doubled underscore follows the event method name _OnSynchronizedChanged. Its Value is an
/// int, unlike the bool Value of the controllable and abortable events.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Value);

/// <summary>
/// Calls from the source are matched by DispId, so every DispId below must equal the source's,
/// while the order of declarations is free.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("9B24928E-3612-4661-B077-2B7CD28884CD")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibGunControlStateControlEvents
{
    /// <summary>
    /// OnValueChanged (DispId 4) and OnTargetValueChanged (DispId 5) both carry an
    /// enFibGunControlState, so a handler can tell them apart only by which event it subscribed to.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(4)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnValueChanged([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

    [global::System.Runtime.InteropServices.DispIdAttribute(5)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnTargetValueChanged([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

    /// <summary>
    /// OnFinished holds DispId 9, the highest here, even though it is declared third.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(9)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFinished();

    [global::System.Runtime.InteropServices.DispIdAttribute(2)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnControllableChanged([global::System.Runtime.InteropServices.InAttribute()] bool Value);

    [global::System.Runtime.InteropServices.DispIdAttribute(3)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnAbortableChanged([global::System.Runtime.InteropServices.InAttribute()] bool Value);

    /// <summary>
    /// Allowed and disallowed changes each report a single state per call, so a handler that tracks
    /// the allowed set must apply them one call at a time.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(6)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateAllowedChanged([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

    [global::System.Runtime.InteropServices.DispIdAttribute(7)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateDisallowedChanged([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State);

    [global::System.Runtime.InteropServices.DispIdAttribute(8)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnError([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

    /// <summary>
    /// DispId 1 belongs to this underscore-prefixed method. No DefaultMember is set because no
    /// method here has DispId 0.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void _OnSynchronizedChanged([global::System.Runtime.InteropServices.InAttribute()] int Value);
}
