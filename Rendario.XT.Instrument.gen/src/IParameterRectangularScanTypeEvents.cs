/*
 * Declares a dispatch-only COM event interface that passes the new enParameterRectangularScanType
 * on change. It also declares a delegate with the same signature.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("627B6643-E9D6-436E-93CA-8C911F92F255")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterRectangularScanTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterRectangularScanType newValue);
    }

    /// <summary>
    /// Kept out of COM; mirrors OnValueChanged with one enParameterRectangularScanType argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterRectangularScanTypeEvents_OnValueChangedEventHandler([In] enParameterRectangularScanType newValue);
}
