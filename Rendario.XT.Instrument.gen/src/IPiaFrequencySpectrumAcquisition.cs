/*
 * Callback interface that receives blocks of float samples with their stream position, sample
 * count and end-of-recording flag, plus notices when a scan starts and stops.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [InterfaceType(((short)(1)))]
  [TypeLibType(((short)(256)))]
  [Guid("C09DAE01-E50F-47B2-A473-46823E1ECBEC")]
  public interface IPiaFrequencySpectrumAcquisition
  {
    
    /// <summary>
    /// Without MarshalAs, the bool and the array use the COM defaults, VARIANT_BOOL and SAFEARRAY.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnDataChanged(long positionInStream, int sampleCount, bool endOfRecording, float[] dataArray);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnScanStarted();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnScanStopped();
  }
}
