/*
 * Base dual interface for the shape interfaces here. Its only member, Clone, returns another
 * IPatternShape as a COM interface pointer.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("320AE73D-FA18-40A6-970E-991CCA2D448A")]
  public interface IPatternShape
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IPatternShape Clone();
  }
}
