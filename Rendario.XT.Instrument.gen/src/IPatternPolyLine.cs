/*
 * Represents a polyline pattern shape. Clone is redeclared because a COM import interface must
 * repeat inherited members to keep its own vtable layout.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("6B0800FE-3CAF-4C19-B5D7-940BD0A7FEC7")]
  public interface IPatternPolyLine : IPatternShape
  {
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IPatternShape Clone();
  }
}
