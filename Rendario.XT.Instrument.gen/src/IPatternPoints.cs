/*
 * Edits a pattern's point list through a dual COM interface. Single points are added by X and Y,
 * several at once as two parallel coordinate arrays, and points are removed by ID. Each axis
 * reports a minimum and maximum. Member order fixes the vtable slots, so declarations must not be
 * reordered.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("3EAF738F-8338-4FD6-AA86-5D567BCF20CD")]
  public interface IPatternPoints
  {
    
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Add([In()] double PositionX, [In()] double PositionY);
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Remove([In()] int ID);
    
    /// <summary>
    /// The getter and setter share DispId 5 as one indexed property. C# cannot declare a named
    /// indexed property, so both appear as SpecialName methods keyed by point ID.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName()]
    double get_PositionY([In()] int ID);
    
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName()]
    void set_PositionY([In()] int ID, [In()] double PositionY);
    
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PositionXLimits(out double minimum, out double maximum);
    
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PositionYLimits(out double minimum, out double maximum);
    
    /// <summary>
    /// Each object is marshaled as a VARIANT, so the X and Y arrays travel inside variants.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AddPoints([In()] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPositionX, [In()] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPositionY);
    
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AlterPoints([In()] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPositionX, [In()] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPositionY);
  }
}
