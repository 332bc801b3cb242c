/*
 * Represents a rectangle pattern shape built on IPatternRectangleBase. Clone is redeclared to keep
 * it in this interface's own vtable.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("BC13C762-5040-4BA3-824C-DF996CE52E48")]
  public interface IPatternRectangle : IPatternRectangleBase
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IPatternShape Clone();
  }
}
