/*
 * Declares a dispatch-only COM event interface that passes the new enDBBeamType when that setting
 * changes. It also declares a matching delegate type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("D02D6789-EC55-4D7A-92C6-7428594C2957")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterDBBeamTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enDBBeamType newValue);
    }

    /// <summary>
    /// Hidden from COM; it takes the same enDBBeamType argument as OnValueChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterDBBeamTypeEvents_OnValueChangedEventHandler([In] enDBBeamType newValue);
}
