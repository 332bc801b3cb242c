/*
 * Reads chamber-section values from a COM object: pressure and humidity as doubles, two BSTR
 * strings, an ESEM availability flag, and two enum-typed values for mode and gas. The COM integer
 * values arrive as the managed enum types enVacuumMode and enVacuumGasType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [TypeLibType(0x10C0)]
  [Guid("90CE970D-B1AB-4062-9B6A-D0D8FC4E9664")]
  [ComImport]
  public interface IAlexMementoChamber : IMementoSection
  {
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(3)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    [DispId(0x60030000)]
    double Pressure { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    string Type { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }

    /// <summary>
    /// Mode and Gas return whatever number the COM object sends. A value outside the declared enum
    /// members still arrives, so switch statements on them need a default branch.
    /// </summary>
    [DispId(0x60030002)]
    enVacuumMode Mode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; }

    [DispId(0x60030003)]
    bool ESEMAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; }

    [DispId(0x60030004)]
    enVacuumGasType Gas { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; }

    [DispId(0x60030005)]
    string PumpType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(0x60030006)]
    double Humidity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; }
  }
}
