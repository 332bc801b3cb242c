/*
 * Declares a dispatch-only COM event interface reporting a new enEndpointDetectionSignalType for
 * endpoint detection. It also declares a matching managed delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("ED24B9F2-B3A2-4981-8B9E-8B8B6F8218B8")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterEndpointSignalTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enEndpointDetectionSignalType newValue);
    }

    /// <summary>
    /// Kept out of COM; its parameter list is identical to OnValueChanged, one
    /// enEndpointDetectionSignalType.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterEndpointSignalTypeEvents_OnValueChangedEventHandler([In] enEndpointDetectionSignalType newValue);
}
