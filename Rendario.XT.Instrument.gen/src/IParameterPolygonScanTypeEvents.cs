/*
 * Declares a dispatch-only COM event interface that passes the new enParameterPolygonScanType on
 * change. It also declares a matching delegate type for managed handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("D38173BB-3C67-4434-8800-71BED02650AF")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterPolygonScanTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterPolygonScanType newValue);
    }

    /// <summary>
    /// Kept out of COM; takes the same enParameterPolygonScanType argument as OnValueChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterPolygonScanTypeEvents_OnValueChangedEventHandler([In] enParameterPolygonScanType newValue);
}
