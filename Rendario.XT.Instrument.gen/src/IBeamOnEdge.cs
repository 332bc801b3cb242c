/*
 * Lets callers register and remove receivers for time-domain recorder data and for
 * frequency-spectrum data. Each Subscribe method has an Unsubscribe counterpart that takes the
 * same interface type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("396CB32E-DA83-455F-809D-533A146381A4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(64)]
    public interface IBeamOnEdge
    {
        /// <summary>
        /// The interface is IUnknown-based, so calls go through vtable slots in declaration order.
        /// Reordering or inserting members here would send calls to the wrong native methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678287)]
        void SubscribeTimeDataAcquisition([In][MarshalAs(UnmanagedType.Interface)] IPiaRecorderAcquisition pValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678288)]
        void UnsubscribeTimeDataAcquisition([In][MarshalAs(UnmanagedType.Interface)] IPiaRecorderAcquisition pValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678289)]
        void SubscribeSpectralDataAcquisition([In][MarshalAs(UnmanagedType.Interface)] IPiaFrequencySpectrumAcquisition pValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678290)]
        void UnsubscribeSpectralDataAcquisition([In][MarshalAs(UnmanagedType.Interface)] IPiaFrequencySpectrumAcquisition pValue);
    }
}
