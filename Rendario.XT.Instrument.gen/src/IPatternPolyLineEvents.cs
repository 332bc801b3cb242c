/*
 * Declares the dispinterface that a polyline shape fires on an error or on a change of its
 * enPatternState. Delegates with matching parameters are provided for managed handlers.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("818F650D-1E50-4E9A-8DBF-473960D4EF73")]
  [InterfaceType(((short)(2)))]
  public interface IPatternPolyLineEvents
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
  public delegate void IPatternPolyLineEvents_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  
  [ComVisible(false)]
  public delegate void IPatternPolyLineEvents_OnStateChangedEventHandler([In()] enPatternState State);
}
