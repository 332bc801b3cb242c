/*
 * Exposes a COM section object, bound by its Guid, that reports whether a detector is available
 * and gives an energy threshold, next to the lookup members inherited from IMementoSection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [TypeLibType(0x10C0)]
  [Guid("5C1519A5-6F5B-4AB1-AA14-14D0E2966159")]
  public interface IAlexMementoBottomPixelatedDetector : IMementoSection
  {
    /// <summary>
    /// A ComImport interface must declare its inherited members again, first and with their base
    /// dispatch IDs, so that its slot order matches the COM layout. Reordering members here sends
    /// calls to the wrong slot.
    /// </summary>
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

    [DispId(0x60030000)]
    bool Available { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    double EnergyThreshold { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }
  }
}
