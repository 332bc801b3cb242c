/*
 * Declares the dispatch-only event sink for an automatic Quick-Flip holder state. After it, the
 * file declares one ComVisible(false) delegate per event so managed code can subscribe with a
 * matching signature. The events report the current and the target value, a completion signal,
 * bool flags, states that became allowed or disallowed, and errors marshalled as HRESULTs. The
 * socket-state event interface has the same shape and the same DispIds, with
 * enAutomaticQuickFlipSocketState in place of the holder enum.
 */
namespace Rendario.XT.Instrument.gen;

using System.Runtime.InteropServices;

/// <summary>
/// Interface for automatic Quick-Flip holder state events.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("E37AF265-6910-404D-A852-D16C68EC23BB")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
public interface IAutomaticQuickFlipHolderStateControlEvents
{

    /// <summary>
    /// DispIds do not follow declaration order. The sender dispatches by number, so each method
    /// must keep its own ID, here 4, wherever it sits in the list.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnValueChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

    /// <summary>
    /// Has the same enAutomaticQuickFlipHolderState argument as OnValueChanged. On the dispatch
    /// side only DispId 5 versus 4 tells the two apart, so swapping the numbers would swap the
    /// events.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnTargetValueChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

    /// <summary>
    /// Takes no arguments. DispId 9 is the highest number used in this interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFinished();

    /// <summary>
    /// On a dispatch interface, bool parameters are marshalled as VARIANT_BOOL by default and
    /// arrive here converted to a managed bool.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnControllableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

    /// <summary>
    /// Uses the same bool marshalling as OnControllableChanged, under DispId 3.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnAbortableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

    /// <summary>
    /// Names one state whose allowed status changed. OnStateDisallowedChanged uses the same
    /// parameter type for the opposite case.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateAllowedChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

    /// <summary>
    /// DispId 7 separates this event from OnStateAllowedChanged, since both receive a single
    /// enAutomaticQuickFlipHolderState.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateDisallowedChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

    /// <summary>
    /// UnmanagedType.Error treats the int as an HRESULT, so a value with the top bit set is a
    /// failure code. For example, 0x80004005 arrives as -2147467259.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

    /// <summary>
    /// The leading underscore is part of the COM member name. The delegate below keeps it, which is
    /// why the delegate has a double underscore after the interface name. The value is an int, not
    /// a bool, and DispId 1 is the lowest number used here.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] int Value);
}

/// <summary>
/// Handler for the OnValueChanged event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

/// <summary>
/// Handler for the OnTargetValueChanged event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

/// <summary>
/// Handler for the OnFinished event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler();

/// <summary>
/// Handler for the OnControllableChanged event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);

/// <summary>
/// Handler for the OnAbortable event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);

/// <summary>
/// Handler for the OnStateAllowedChanged event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

/// <summary>
/// Handler for the OnStateDisallowedChanged event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State);

/// <summary>
/// Handler for the OnError event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

/// <summary>
/// Handler for the OnSynchronizedChanged event of the <see cref="IAutomaticQuickFlipHolderStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int Value);
