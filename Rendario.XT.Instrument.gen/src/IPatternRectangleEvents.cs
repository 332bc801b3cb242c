/*
 * Declares the dispinterface that a rectangle shape fires on an error or on a change of its
 * enPatternState. Delegates with matching parameters are provided for managed handlers.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("849A406B-1252-4470-BC9F-167B3DC535D2")]
  [InterfaceType(((short)(2)))]
  public interface IPatternRectangleEvents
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
  public delegate void IPatternRectangleEvents_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  
  [ComVisible(false)]
  public delegate void IPatternRectangleEvents_OnStateChangedEventHandler([In()] enPatternState State);
}
