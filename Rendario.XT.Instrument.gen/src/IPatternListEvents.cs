/*
 * Declares the dispatch-only interface that a pattern list fires when a pattern with a given
 * integer ID is added or removed. It also declares one delegate per event method, with the same
 * parameters, for managed handlers.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("5171B687-30D3-41C0-BF31-7BB3B5EF3923")]
  [InterfaceType(((short)(2)))]
  public interface IPatternListEvents
  {
    
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnPatternAdded([In()] int PatternID);
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnPatternRemoved([In()] int PatternID);
  }
  
  [ComVisible(false)]
  public delegate void IPatternListEvents_OnPatternAddedEventHandler([In()] int PatternID);
  
  [ComVisible(false)]
  public delegate void IPatternListEvents_OnPatternRemovedEventHandler([In()] int PatternID);
}
