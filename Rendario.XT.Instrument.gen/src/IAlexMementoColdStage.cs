/*
 * Declares the COM interface for a section reporting four doubles (actual temperature, target
 * temperature, humidity and sample bias), read through the COM object identified by the Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [TypeLibType(0x10C0)]
  [Guid("1C6CC325-26EB-42C0-A79F-E06C6BD30FA6")]
  public interface IAlexMementoColdStage : IMementoSection
  {
    [DispId(1)]
    IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(2)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    /// <summary>
    /// Each getter is its own call into the COM object, so reading ActualTemperature and then
    /// TargetTemperature makes two separate calls.
    /// </summary>
    [DispId(0x60030000)]
    double ActualTemperature { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

    [DispId(0x60030001)]
    double TargetTemperature { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; }

    [DispId(0x60030002)]
    double Humidity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; }

    [DispId(0x60030003)]
    double SampleBias { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; }
  }
}
