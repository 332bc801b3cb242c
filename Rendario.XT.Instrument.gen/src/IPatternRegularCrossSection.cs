/*
 * Represents a regular cross-section shape derived from IPatternRectangleBase. Clone is redeclared
 * with new to keep its slot in this interface's vtable.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("693BFD14-5B8E-4A7A-8719-CF3F9857435D")]
  public interface IPatternRegularCrossSection : IPatternRectangleBase
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IPatternShape Clone();
  }
}
