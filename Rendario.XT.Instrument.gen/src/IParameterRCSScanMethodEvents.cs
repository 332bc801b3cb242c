/*
 * Declares a dispatch-only COM event interface raised when the RCS scan method changes, carrying
 * the new enParameterRCSScanMethod. It also declares a matching delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("6D9110C1-7588-4793-8DDB-A7496C273EA3")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterRCSScanMethodEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterRCSScanMethod newValue);
    }

    /// <summary>
    /// Not exposed to COM; its one parameter matches OnValueChanged, an enParameterRCSScanMethod.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterRCSScanMethodEvents_OnValueChangedEventHandler([In] enParameterRCSScanMethod newValue);
}
