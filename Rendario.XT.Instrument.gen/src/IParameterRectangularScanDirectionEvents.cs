/*
 * Declares a dispatch-only event interface reporting a new enParameterRectangularScanDirection
 * when the rectangular scan direction changes. It also declares a managed delegate of the same
 * shape.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("88A7C97D-AFD9-4E6E-85F6-E91106020F99")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterRectangularScanDirectionEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterRectangularScanDirection newValue);
    }

    /// <summary>
    /// Invisible to COM; a handler receives the same enParameterRectangularScanDirection that
    /// OnValueChanged passes.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler([In] enParameterRectangularScanDirection newValue);
}
