/*
 * Binds to a COM interface with two vtable calls: one sets a state given as a plain int, and the
 * other turns an error code into its text through an out BSTR.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// The interface is IUnknown-based, so calls go by vtable slot only and the two methods must stay
/// in this order.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
[global::System.Runtime.InteropServices.Guid("3F856E0E-0AF6-467A-A492-43F1B9EEF652")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibGunControl
{
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetStateSynchronously([global::System.Runtime.InteropServices.InAttribute()] int State);
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetErrorText([global::System.Runtime.InteropServices.InAttribute()] int Error, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OutAttribute()] out string psErrorText);
}
