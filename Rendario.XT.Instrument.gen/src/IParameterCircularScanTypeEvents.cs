/*
 * Declares a dispatch-only event interface reporting a new enParameterCircularScanType value. It
 * also declares a managed delegate of the same shape.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("44F9CB09-2657-46A8-BFB9-0CB937B32C75")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterCircularScanTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterCircularScanType newValue);
    }

    /// <summary>
    /// Invisible to COM; mirrors OnValueChanged so a handler receives the new
    /// enParameterCircularScanType.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterCircularScanTypeEvents_OnValueChangedEventHandler([In] enParameterCircularScanType newValue);
}
