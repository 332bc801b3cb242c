/*
 * Declares the dispinterface that a stream-file shape fires on an error or on a change of its
 * enPatternState. Delegates with matching parameters are provided for managed handlers.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("7376958C-1EF8-4FF2-A5E1-2BFE89565106")]
  [InterfaceType(((short)(2)))]
  public interface IPatternStreamFileEvents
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
  public delegate void IPatternStreamFileEvents_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  
  [ComVisible(false)]
  public delegate void IPatternStreamFileEvents_OnStateChangedEventHandler([In()] enPatternState State);
}
