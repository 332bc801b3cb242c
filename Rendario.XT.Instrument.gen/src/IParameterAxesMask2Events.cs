/*
 * Declares a dispatch-only event interface that reports a changed axes mask. It also declares a
 * delegate with the same signature.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("61A9982A-0007-4679-9F25-F420AFFD4A71")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterAxesMask2Events
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] int newValue);
    }

    /// <summary>
    /// Receives the new mask as a plain int, the same type GetValue and SetValue of
    /// IParameterAxesMask2 use.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterAxesMask2Events_OnValueChangedEventHandler([In] int newValue);
}
