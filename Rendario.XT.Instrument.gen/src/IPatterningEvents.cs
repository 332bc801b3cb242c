/*
 * Dispinterface fired when the patterning state changes, passing the new enPatterningState. It is
 * also fired when the active pattern engine changes, an event that carries no arguments.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("C9531B86-F742-46E4-BEB1-F87F9DA5F521")]
  [InterfaceType(((short)(2)))]
  public interface IPatterningEvents
  {
    
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnStateChanged([In()] enPatterningState State);
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnActivePatternEngineChanged();
  }
}
