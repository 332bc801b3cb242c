/*
 * Exposes a COM object to which callers subscribe and unsubscribe acquisition objects, one pair of
 * calls for time data and one for spectral data; it raises IBeamOnEdgeEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("33DB81EF-FC79-4FFB-B29B-218DEE611347")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IBeamOnEdgeEvents\0\0")]
    public partial class BeamOnEdgeClass : Rendario.XT.Instrument.gen.IBeamOnEdge, Rendario.XT.Instrument.gen.BeamOnEdge, Rendario.XT.Instrument.gen.IBeamOnEdgeEvents_Event {
        /// <summary>
        /// Time data uses IPiaRecorderAcquisition in both the subscribe and unsubscribe calls, and
        /// spectral data uses IPiaFrequencySpectrumAcquisition in both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6001000F)]
        public virtual extern  void SubscribeTimeDataAcquisition([In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IPiaRecorderAcquisition pValue) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60010010)]
        public virtual extern  void UnsubscribeTimeDataAcquisition([In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IPiaRecorderAcquisition pValue) ;
        
        /// <summary>
        /// The four DispIds are consecutive, in declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60010011)]
        public virtual extern  void SubscribeSpectralDataAcquisition([In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IPiaFrequencySpectrumAcquisition pValue) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60010012)]
        public virtual extern  void UnsubscribeSpectralDataAcquisition([In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IPiaFrequencySpectrumAcquisition pValue) ;
    }
}
