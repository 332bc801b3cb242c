/*
 * Lets managed code read a section object held by a COM component, found by the Guid, through six
 * get-only doubles: x, y, z, Rotation, Tilt and BetaTilt. Every call runs in the COM object, and
 * nothing here has a managed body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [TypeLibType(0x10C0)]
  [Guid("60499E92-480C-4CE6-B270-45A196EBE004")]
  public interface IAlexMementoBeamPosition : IMementoSection
  {
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Find turns a name into its item, and Name turns an item back into its name. Both pass the
    /// string as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(2)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    /// <summary>
    /// Dispatch IDs go up by one for each property, in declaration order.
    /// </summary>
    [DispId(0x60030000)]
    double x { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    double y { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }

    [DispId(0x60030002)]
    double z { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; }

    [DispId(0x60030003)]
    double Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; }

    [DispId(0x60030004)]
    double Tilt { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; }

    [DispId(0x60030005)]
    double BetaTilt { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; }
  }
}
