/*
 * Declares a dispatch-only event interface raised when the endpoint detection algorithm changes,
 * passing the new enEndpointDetectionAlgorithmType. It also declares a delegate with the same
 * signature.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("789F8F8C-9DBF-408A-A2DB-7FF4C4B9EC23")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterEndpointAlgorithmTypeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged([In] enEndpointDetectionAlgorithmType newValue);
    }

    /// <summary>
    /// Not exposed to COM; a handler of this type receives the enEndpointDetectionAlgorithmType
    /// value that OnValueChanged carries.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterEndpointAlgorithmTypeEvents_OnValueChangedEventHandler([In] enEndpointDetectionAlgorithmType newValue);
}
