/*
 * Declares a dispatch-only event interface raised on a scan direction change, carrying the new
 * enParameterScanDirection. It also declares a matching managed delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("5449BDEB-E68C-40CE-B2FC-EB88B9C96873")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterScanDirectionEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterScanDirection newValue);
    }

    /// <summary>
    /// Hidden from COM; takes the same enParameterScanDirection value as OnValueChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterScanDirectionEvents_OnValueChangedEventHandler([In] enParameterScanDirection newValue);
}
