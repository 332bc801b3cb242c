/*
 * Declares the COM view of a section holding two flags, five doubles and a Settings string, all
 * read-only. The Guid resolves it to a COM object that implements each member. Like the other
 * sections, it shares IMementoSection's Items, Find and Name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [TypeLibType(0x10C0)]
  [Guid("02DAAEBF-A15E-4464-9DA8-FA8C3BDF0624")]
  public interface IAlexMementoCLD : IMementoSection
  {
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Find takes a name and returns the matching item, and Name does the reverse.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(2)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    [DispId(0x60030000)]
    bool Available { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    bool Active { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }

    [DispId(0x60030002)]
    double Contrast { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; }

    [DispId(0x60030003)]
    double Brightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; }

    [DispId(0x60030004)]
    double Gain { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; }

    [DispId(0x60030005)]
    double Offset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; }

    [DispId(0x60030006)]
    double MinimumDwellTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; }

    /// <summary>
    /// Settings comes back as a BSTR marshaled to a managed string. This interface does not
    /// describe its format.
    /// </summary>
    [DispId(0x60030007)]
    string Settings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] [return: MarshalAs(UnmanagedType.BStr)] get; }
  }
}
