/*
 * Declares a dispatch-only COM event interface raised when an area-calculation setting changes,
 * passing the new enParameterAreaCalculation value. It also declares a matching managed delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("BECEF4F0-6DCB-476F-B52B-993E7795B788")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterAreaCalculationEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterAreaCalculation newValue);
    }

    /// <summary>
    /// Not visible to COM; it takes the same single enParameterAreaCalculation argument as
    /// OnValueChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterAreaCalculationEvents_OnValueChangedEventHandler([In] enParameterAreaCalculation newValue);
}
