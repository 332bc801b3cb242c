/*
 * Declares a dispatch-only event interface with one callback, HeatAlert, which carries a single
 * int. No DefaultMember is given because its only method has DispId 1, not 0.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("C1D8CF5C-3349-4E6D-969E-AC1AFC1DEC74")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibSourceHeatEvents
{
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void HeatAlert([global::System.Runtime.InteropServices.InAttribute()] int TimeSinceHeatAlertSeconds);
}
