/*
 * Describes the dispatch-only event interface that a COM source calls when state, error or
 * maintain-window status changes. It also declares one managed delegate type per event, whose
 * signature mirrors the event method. State and Error arrive as plain ints. Because the interface
 * is IDispatch-only, the DispIds, not the declaration order, tie each method to the source's
 * calls.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlEvents_OnErrorChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Error);

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler();

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibGunControlEvents_OnStateChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int State);

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("B2F058CC-207E-4057-BAC7-C83A0DA5804F")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
[global::System.Reflection.DefaultMember("OnStateChanged")]
public interface IFibGunControlEvents
{
    /// <summary>
    /// State is an int here, not enFibGunControlState, so it needs a cast before it can be compared
    /// with the values from the state-control events.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnStateChanged([global::System.Runtime.InteropServices.InAttribute()] int State);

    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnMaintainWindowStatusChanged();

    [global::System.Runtime.InteropServices.DispIdAttribute(2)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnErrorChanged([global::System.Runtime.InteropServices.InAttribute()] int Error);
}
