/*
 * Declares a dispatch-only COM event interface raised on a fill style change, passing the new
 * enParameterFillStyle. It also declares a matching delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("D76CC146-5675-4C13-88CB-4DBCF9877743")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterFillStyleEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterFillStyle newValue);
    }

    /// <summary>
    /// Not visible to COM; it receives the same enParameterFillStyle value as OnValueChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterFillStyleEvents_OnValueChangedEventHandler([In] enParameterFillStyle newValue);
}
