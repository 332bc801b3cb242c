/*
 * Declares a dispatch-only event interface for filter notifications, plus a delegate for each
 * event with the same parameters. The events report a new filter type, a filter type together with
 * its int factor, a new frame count, a change in controllability as an int, and a restart with no
 * data. The source calls each method by DispId 1 through 5, so those numbers must match the
 * source.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Controllable is an int here, while the state-control events report controllability as a bool.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFilterEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Controllable);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFilterEvents_OnFilterRestartedEventHandler();

/// <summary>
/// OnFilterSettingsChanged delivers the filter type and its Factor in one call, so a handler gets
/// both values together and needs no second read.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFilterEvents_OnFilterSettingsChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFilterType FilterType, [global::System.Runtime.InteropServices.InAttribute()] int Factor);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFilterEvents_OnFilterTypeChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFilterType FilterType);

/// <summary>
/// NumberOfFrames arrives as an int exactly as the source sends it, and no range is enforced on the
/// managed side.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFilterEvents_OnNumberOfFramesChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int NumberOfFrames);

/// <summary>
/// No DefaultMember attribute is set, which fits the fact that no method has DispId 0.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("5E5F1AE7-E172-4E53-93C3-BA0E959A4759")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFilterEvents
{
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFilterTypeChanged([global::System.Runtime.InteropServices.InAttribute()] enFilterType FilterType);

    [global::System.Runtime.InteropServices.DispIdAttribute(2)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFilterSettingsChanged([global::System.Runtime.InteropServices.InAttribute()] enFilterType FilterType, [global::System.Runtime.InteropServices.InAttribute()] int Factor);

    [global::System.Runtime.InteropServices.DispIdAttribute(3)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnNumberOfFramesChanged([global::System.Runtime.InteropServices.InAttribute()] int NumberOfFrames);

    [global::System.Runtime.InteropServices.DispIdAttribute(4)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnControllableChanged([global::System.Runtime.InteropServices.InAttribute()] int Controllable);

    /// <summary>
    /// OnFilterRestarted carries no argument, so a handler learns only that a restart happened.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(5)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFilterRestarted();
}
