/*
 * Callback interface that receives blocks of ushort samples with the index of their first sample,
 * the sample count and an end-of-recording flag, plus scan start and stop notices.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [InterfaceType(((short)(1)))]
  [TypeLibType(((short)(256)))]
  [Guid("329460E0-3BF2-406B-B388-E8C946C14910")]
  public interface IPiaRecorderAcquisition
  {
    
    /// <summary>
    /// Without MarshalAs, the bool and the array marshal as VARIANT_BOOL and SAFEARRAY.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnDataChanged(long sampleStart, int sampleCount, bool endOfRecording, ushort[] dataArray);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnScanStarted();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnScanStopped();
  }
}
