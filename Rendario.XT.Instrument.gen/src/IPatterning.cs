/*
 * Reads the current enPatterningState through an out parameter of its single method rather than
 * through a property.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("80B2F5AC-BF6C-4D98-AE96-791749AA377F")]
  public interface IPatterning
  {
    
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void State(out Rendario.XT.Instrument.gen.enPatterningState State);
  }
}
