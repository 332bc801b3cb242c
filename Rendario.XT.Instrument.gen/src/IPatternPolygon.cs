/*
 * Represents a polygon pattern shape. The inherited Clone is repeated with new, so this
 * interface's vtable keeps that slot.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("68B184B2-C4B2-4F21-B3CE-95AEEB4DA415")]
  public interface IPatternPolygon : IPatternShape
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IPatternShape Clone();
  }
}
