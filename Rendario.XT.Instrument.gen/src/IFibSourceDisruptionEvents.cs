/*
 * Declares the single dispatch-only callback a COM source uses to report a disruption, identified
 * by an enFibSourceDisruptionType.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("1E0C603C-9D5A-421B-88E6-012142460A0F")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibSourceDisruptionEvents
{
    /// <summary>
    /// Unlike the other event methods here, this one carries PreserveSig, so the interop layer does
    /// not turn a failure code into an exception for it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFibSourceDisruptionAlert([global::System.Runtime.InteropServices.InAttribute()] enFibSourceDisruptionType nEventID);
}
