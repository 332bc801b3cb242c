/*
 * Represents a stream-file pattern shape. Clone is repeated with new so this interface's vtable
 * keeps the inherited slot.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("2A9E8C91-5AD9-4662-B40B-617AA6BB1BB4")]
  public interface IPatternStreamFile : IPatternShape
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IPatternShape Clone();
  }
}
