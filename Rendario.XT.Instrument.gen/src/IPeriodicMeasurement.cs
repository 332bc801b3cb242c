/*
 * IUnknown-only interface with a single parameterless Clear method, whose slot follows the
 * IUnknown methods.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [InterfaceType(((short)(1)))]
  [TypeLibType(((short)(256)))]
  [Guid("549D7EC6-A076-4570-A8F1-1CDC52DC6AB7")]
  public interface IPeriodicMeasurement
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Clear();
  }
}
