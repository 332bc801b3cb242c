/*
 * Declares the dispatch-only event sink for an automatic Quick-Flip socket state. After it, the
 * file declares one ComVisible(false) delegate per event for managed subscribers. The events cover
 * the current and target value, completion, two bool flags, states that became allowed or
 * disallowed, HRESULT-marshalled errors and an int synchronisation value. Each DispId matches its
 * counterpart in the holder-state event interface, but the state parameters use
 * enAutomaticQuickFlipSocketState.
 */
namespace Rendario.XT.Instrument.gen;

using System.Runtime.InteropServices;

/// <summary>
/// Interface for automatic Quick-Flip socket state events.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("D7E12E64-ADA0-49A0-9DD4-DB045D2D77C4")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
public interface IAutomaticQuickFlipSocketStateControlEvents
{

    /// <summary>
    /// Event routing depends on the DispId, here 4, not on member order. Reordering the
    /// declarations is harmless, but changing a number breaks delivery.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnValueChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

    /// <summary>
    /// Takes the same enAutomaticQuickFlipSocketState argument as OnValueChanged. Only DispId 5
    /// distinguishes it, so a sink must not swap the two numbers.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnTargetValueChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

    /// <summary>
    /// Has no parameters. Its DispId 9 is the largest number in this interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFinished();

    /// <summary>
    /// The bool argument uses the default dispatch marshalling, VARIANT_BOOL, and is converted to a
    /// managed bool before the handler sees it.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnControllableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

    /// <summary>
    /// Marshalled like OnControllableChanged, but identified by DispId 3.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnAbortableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

    /// <summary>
    /// Reports a single socket state whose allowed status changed. The disallowed case comes
    /// through OnStateDisallowedChanged with the same parameter type.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateAllowedChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

    /// <summary>
    /// Shares its signature with OnStateAllowedChanged, so DispId 7 alone tells the two apart.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateDisallowedChanged([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

    /// <summary>
    /// The int is marshalled as an HRESULT, so negative values are failure codes. For example,
    /// 0x80070057 is received as -2147024809.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

    /// <summary>
    /// The underscore belongs to the COM member name and is kept in the matching delegate, which
    /// gives that delegate a double underscore. The argument is an int, and the event is bound to
    /// DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] int Value);
}

/// <summary>
/// Handler for the OnValueChanged event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

/// <summary>
/// Handler for the OnTargetValueChanged event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

/// <summary>
/// Handler for the OnFinished event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler();

/// <summary>
/// Handler for the OnControllableChanged event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);

/// <summary>
/// Handler for the OnAbortable event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);

/// <summary>
/// Handler for the OnStateAllowedChanged event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

/// <summary>
/// Handler for the OnStateDisallowedChanged event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State);

/// <summary>
/// Handler for the OnError event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

/// <summary>
/// Handler for the OnSynchronizedChanged event of the <see cref="IAutomaticQuickFlipSocketStateControlEvents" /> interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int Value);
