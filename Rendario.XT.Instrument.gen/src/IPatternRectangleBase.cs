/*
 * Intermediate dual interface between IPatternShape and the rectangle and cross-section shapes. It
 * redeclares Clone to keep that vtable slot.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("083B42E3-A412-42C0-A220-4751193C8D68")]
  public interface IPatternRectangleBase : IPatternShape
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IPatternShape Clone();
  }
}
