/*
 * Declares the dispinterface that a polygon shape fires on an error or on a change of its
 * enPatternState. Delegates with matching parameters are provided for managed handlers.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("6759E927-40F5-4339-9871-56FCBCE63A90")]
  [InterfaceType(((short)(2)))]
  public interface IPatternPolygonEvents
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
  public delegate void IPatternPolygonEvents_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  
  [ComVisible(false)]
  public delegate void IPatternPolygonEvents_OnStateChangedEventHandler([In()] enPatternState State);
}
