/*
 * Offers two vtable calls on a COM object: one reads the current
 * FluorescenceMicroscopeHomingState, and the other, Home, takes no arguments and returns nothing.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
[global::System.Runtime.InteropServices.Guid("A8861E86-FEC9-4695-9B18-239E1CCB6D42")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFluorescenceMicroscope
{
    /// <summary>
    /// Order matters because GetHomingState holds the first slot and Home the second, so swapping
    /// them would call the wrong method.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    Rendario.XT.Instrument.gen.FluorescenceMicroscopeHomingState GetHomingState();
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Home();
}
