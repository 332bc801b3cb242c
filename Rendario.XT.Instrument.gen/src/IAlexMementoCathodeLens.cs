/*
 * Reads a COM section holding an availability flag, a mode flag and three doubles: landing energy,
 * immersion ratio and a lens voltage. Members follow the COM slot order, with the inherited ones
 * first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [Guid("7905F37F-8E40-43D7-92D9-9841D07E0DEF")]
  [TypeLibType(0x10C0)]
  public interface IAlexMementoCathodeLens : IMementoSection
  {
    /// <summary>
    /// Redeclared from IMementoSection with the same dispatch IDs 1, 2 and 3, so slot positions
    /// match the base interface.
    /// </summary>
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    [DispId(0x60030000)]
    bool Available { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    bool ModeIsOn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }

    [DispId(0x60030002)]
    double LandingEnergy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; }

    [DispId(0x60030003)]
    double ImmersionRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; }

    [DispId(0x60030004)]
    double CathodeLensVoltage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; }
  }
}
