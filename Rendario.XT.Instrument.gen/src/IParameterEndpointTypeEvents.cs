/*
 * Declares a dispatch-only event interface that carries the new enEndpointDetectionEndpointType
 * when it changes. It also declares a delegate type of the same shape.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("FA1A9A1D-C802-46DA-B312-A2E47D8D5EFB")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterEndpointTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enEndpointDetectionEndpointType newValue);
    }

    /// <summary>
    /// Invisible to COM; mirrors OnValueChanged with a single enEndpointDetectionEndpointType
    /// argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterEndpointTypeEvents_OnValueChangedEventHandler([In] enEndpointDetectionEndpointType newValue);
}
