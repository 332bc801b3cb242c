/*
 * Gives managed code read-only access, through COM, to a section of detector values: two flags,
 * then eight doubles for contrast, brightness, gain, offset, two voltages, enhanced contrast and
 * minimum dwell time. The COM object behind the Guid supplies every value. No setters are
 * declared, so nothing can be written back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  [ComImport]
  [TypeLibType(0x10C0)]
  [Guid("01001A8E-C2BA-4C0A-9381-8396E668FECE")]
  public interface IAlexMementoCDEM : IMementoSection
  {
    /// <summary>
    /// Items returns the item collection as a COM interface pointer, and Find and Name convert
    /// between an item and its BSTR name.
    /// </summary>
    [DispId(1)]
    IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

    /// <summary>
    /// These members keep declaration order matching their dispatch IDs, 0x60030000 to 0x60030009.
    /// A new member belongs after MinimumDwellTime so the existing slots stay where they are.
    /// </summary>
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
    double CollectorGridVoltage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; }

    [DispId(0x60030007)]
    double FrontEndVoltage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] get; }

    [DispId(0x60030008)]
    double EnhancedContrast { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; }

    [DispId(0x60030009)]
    double MinimumDwellTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] get; }
  }
}
