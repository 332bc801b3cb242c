/*
 * Gives access to a shape's position data. It offers an indexer that yields image-position data
 * for a given image resolution, a readable and writable pattern data object, a gas setpoint, the
 * pattern board resolution and an exclusion-zone flag. It is IUnknown-only, so members bind by
 * vtable slot in declaration order, and reordering them breaks calls.
 */
namespace Rendario.XT.Instrument.gen
{
  using Rendario.XT.Common.gen;
  using Rendario.XT.Imaging.gen;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [InterfaceType(((short)(1)))]
  [TypeLibType(((short)(256)))]
  [Guid("598F7887-E15D-4C5F-BBB1-936C5F227486")]
  public interface IPatternShapeControl
  {
    
    /// <summary>
    /// IndexerName makes this indexer compile to a property named ImageData, indexed by X and Y
    /// image resolution.
    /// </summary>
    [DispId(1)]
    [IndexerName("ImageData")]
    Rendario.XT.Imaging.gen.PatternImagePositionData this[[In()] int imageResolutionX, [In()] int imageResolutionY]
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(2)]
    Rendario.XT.Imaging.gen.PatternPositionData PatternData
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }
    
    [DispId(3)]
    Rendario.XT.Common.gen.ParameterString GasSetpoint
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(4)]
    int PatternBoardResolution
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(5)]
    Rendario.XT.Common.gen.ParameterBoolean ExclusionZone
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
