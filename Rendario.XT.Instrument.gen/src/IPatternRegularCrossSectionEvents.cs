/*
 * Declares the dispinterface that a regular cross-section shape fires on an error or on a change
 * of its enPatternState. Delegates with matching parameters are provided for managed handlers.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("AE1795C5-BE5F-4325-BD93-2C0B4A42DF54")]
  [InterfaceType(((short)(2)))]
  public interface IPatternRegularCrossSectionEvents
  {
    
    /// <summary>
    /// MarshalAs Error passes the integer as an HRESULT code.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnError([In()] [MarshalAs(UnmanagedType.Error)] int Error);
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnStateChanged([In()] enPatternState State);
  }
  
  [ComVisible(false)]
  public delegate void IPatternRegularCrossSectionEvents_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  
  [ComVisible(false)]
  public delegate void IPatternRegularCrossSectionEvents_OnStateChangedEventHandler([In()] enPatternState State);
}
