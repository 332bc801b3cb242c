/*
 * Declares the dispinterface that a point list fires when a point is added, removed or moved on
 * either axis, plus one delegate per event with the same parameters. InterfaceType 2 makes it
 * dispatch-only, so calls arrive through IDispatch.Invoke and are routed by DispId rather than by
 * member order.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("4D548B30-FA9E-4B79-A656-3C210C3795A3")]
  [InterfaceType(((short)(2)))]
  public interface IPatternPointsEvents
  {
    
    /// <summary>
    /// Unlike the other three events, this one passes the new coordinates instead of an index.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnAdded([In()] double PositionX, [In()] double PositionY);
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnRemoved([In()] int Index);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnPositionXChanged([In()] int Index, [In()] double PositionX);
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnPositionYChanged([In()] int Index, [In()] double PositionY);
  }
  
  [ComVisible(false)]
  public delegate void IPatternPointsEvents_OnAddedEventHandler([In()] double PositionX, [In()] double PositionY);
  
  [ComVisible(false)]
  public delegate void IPatternPointsEvents_OnPositionXChangedEventHandler([In()] int Index, [In()] double PositionX);
  
  [ComVisible(false)]
  public delegate void IPatternPointsEvents_OnPositionYChangedEventHandler([In()] int Index, [In()] double PositionY);
  
  [ComVisible(false)]
  public delegate void IPatternPointsEvents_OnRemovedEventHandler([In()] int Index);
}
