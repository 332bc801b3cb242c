/*
 * Reads a stage position section from a COM object as five doubles, x, y, z, rx and ry, with the
 * lookup members of IMementoSection declared first. Nothing can be set through this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [Guid("C12D8FCC-7EF2-4F5A-AF52-600773AFBFC2")]
  [TypeLibType(0x10C0)]
  public interface IAlexMementoCompustagePosition : IMementoSection
  {
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(3)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    /// <summary>
    /// Properties are declared in dispatch ID order, 0x60030000 to 0x60030004. Early-bound calls
    /// use the declaration order to pick the slot, so that order must not change.
    /// </summary>
    [DispId(0x60030000)]
    double x { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    double y { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }

    [DispId(0x60030002)]
    double z { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; }

    [DispId(0x60030003)]
    double rx { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; }

    [DispId(0x60030004)]
    double ry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; }
  }
}
