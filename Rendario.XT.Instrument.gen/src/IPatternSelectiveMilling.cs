/*
 * Exposes the selective-milling settings as parameter objects from the common library: an enable
 * flag, a time interval before adjusting, and a minimum and maximum contrast threshold. Only
 * getters are declared, and each returns its parameter as a COM interface pointer. InterfaceType 1
 * makes this an IUnknown-only interface, so calls bind by vtable slot in declaration order.
 */
namespace Rendario.XT.Instrument.gen
{
  using Rendario.XT.Common.gen;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [InterfaceType(((short)(1)))]
  [TypeLibType(((short)(256)))]
  [Guid("5C2B1F75-57FF-40FA-9947-293F5EBD488F")]
  public interface IPatternSelectiveMilling
  {
    
    [DispId(1)]
    Rendario.XT.Common.gen.ParameterBoolean IsSelectiveMillingEnabled
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(2)]
    Rendario.XT.Common.gen.ParameterFloat TimeIntervalBeforeAdjust
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(3)]
    Rendario.XT.Common.gen.ParameterFloat ContrastThresholdMinimum
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(4)]
    Rendario.XT.Common.gen.ParameterFloat ContrastThresholdMaximum
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
