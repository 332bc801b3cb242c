/*
 * Declares a dispatch-only COM event interface raised when the circular scan direction changes,
 * carrying the new enParameterCircularScanDirection. It also declares a delegate type for managed
 * handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("C6E69B5D-6F91-4322-BB11-C55A9D02858E")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterCircularScanDirectionEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterCircularScanDirection newValue);
    }

    /// <summary>
    /// Kept out of COM; its one parameter matches OnValueChanged, so a handler gets the new
    /// enParameterCircularScanDirection unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterCircularScanDirectionEvents_OnValueChangedEventHandler([In] enParameterCircularScanDirection newValue);
}
