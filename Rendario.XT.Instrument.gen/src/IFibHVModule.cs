/*
 * Exposes one vtable call that hands the COM object a double Value and an int TimeoutMs, both
 * passed by value. The call returns nothing, and a failure code from the object comes back as an
 * exception raised by the interop layer.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
[global::System.Runtime.InteropServices.Guid("4EBA4ADE-2C60-4756-B023-FD8FCC29341D")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibHVModule
{
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetPointAndWait([global::System.Runtime.InteropServices.InAttribute()] double Value, [global::System.Runtime.InteropServices.InAttribute()] int TimeoutMs);
}
