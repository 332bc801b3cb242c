/*
 * Declares a dispatch-only event interface reporting a new enParameterMillMode when the mill mode
 * changes. It also declares a managed delegate of the same signature.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("8E7400A5-E470-44E3-8E12-C8EEBFDB54BD")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterMillModeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enParameterMillMode newValue);
    }

    /// <summary>
    /// Hidden from COM; its one enParameterMillMode parameter matches OnValueChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterMillModeEvents_OnValueChangedEventHandler([In] enParameterMillMode newValue);
}
