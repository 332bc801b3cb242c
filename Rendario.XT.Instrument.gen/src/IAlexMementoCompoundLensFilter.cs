/*
 * Exposes a COM section with an on/off flag and a threshold energy, plus the Items, Find and Name
 * members it shares with IMementoSection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [TypeLibType(0x10C0)]
  [Guid("A0285730-3D78-48A3-9CB5-27352B78BA99")]
  [ComImport]
  public interface IAlexMementoCompoundLensFilter : IMementoSection
  {
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    /// <summary>
    /// IsOn and ThresholdEnergy take the first two dispatch IDs after the shared members,
    /// 0x60030000 and 0x60030001. Both these IDs and the declaration order must match the COM side.
    /// </summary>
    [DispId(0x60030000)]
    bool IsOn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    double ThresholdEnergy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }
  }
}
