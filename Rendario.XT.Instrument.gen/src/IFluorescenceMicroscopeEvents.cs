/*
 * Declares a dispatch-only event interface with a single callback that passes a
 * FluorescenceMicroscopeHomingState, along with the managed delegate type that handles it. A
 * caller can read the state once through GetHomingState on IFluorescenceMicroscope and then follow
 * later changes through this event.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFluorescenceMicroscopeEvents_OnHomingStateChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.FluorescenceMicroscopeHomingState State);

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("2B00F58E-D8C1-40A3-9215-DA5DA760F390")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
[global::System.Reflection.DefaultMember("OnHomingStateChanged")]
public interface IFluorescenceMicroscopeEvents
{
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnHomingStateChanged([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.FluorescenceMicroscopeHomingState State);
}
