/*
 * Declares a dispatch-only event interface with four notifications and one managed delegate type
 * for each. Three of the events carry no data, so a handler must read any new value elsewhere.
 * Only OnEnabledChanged passes a State, as an int. Calls from the source reach each method by its
 * DispId.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibHVModuleEvents_OnEnabledChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int State);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibHVModuleEvents_OnISenseChangedEventHandler();

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibHVModuleEvents_OnPointChangedEventHandler();

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibHVModuleEvents_OnVSenseChangedEventHandler();

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("E8BCEC2D-F1F7-4D00-BCA6-A4AB1D657AEB")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
[global::System.Reflection.DefaultMember("OnVSenseChanged")]
public interface IFibHVModuleEvents
{
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnVSenseChanged();

    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnISenseChanged();

    /// <summary>
    /// State is a plain int, and the delegate keeps the same type so the value passes through
    /// unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(2)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnEnabledChanged([global::System.Runtime.InteropServices.InAttribute()] int State);

    /// <summary>
    /// OnPointChanged takes DispId 3 and, like the sense events, carries no argument.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(3)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnPointChanged();
}
