/*
 * Declares a COM interface for another memento section. Besides the shared item lookup, it exposes
 * two read-only flags and nine read-only double values.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must match the COM interface ID, and the TypeLibType flags mark the interface as
    /// dual, so calls can go through the vtable or by DispId.
    /// </summary>
    [TypeLibType((short) 0x10c0)]
    [Guid("7C944AA0-3995-4B55-B25E-65646724626A")]
    [ComImport]
    public interface IAlexMementoTLD : IMementoSection
    {
        /// <summary>
        /// These three shared members are redeclared ahead of the section-specific ones to keep
        /// vtable order. Their DispIds 1 to 3 stay clear of the 0x60030000 range used below.
        /// </summary>
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// In COM interop a bool defaults to VARIANT_BOOL marshalling, so unlike the BSTR strings
        /// it needs no MarshalAs.
        /// </summary>
        [DispId(0x60030000)]
        bool Available { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030001)]
        bool Active { [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030002)]
        double Contrast { [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030003)]
        double Brightness { [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030004)]
        double Gain { [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030005)]
        double Offset { [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030006)]
        double SuctionTubeVoltage { [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030007)]
        double ScintillatorVoltage { [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030008)]
        double Mirror { [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// MinimumDwellTime uses DispId 0x60030009 here. The Trinity sections use 0x60030006 or
        /// 0x60030007, so late-bound callers must resolve it separately for each interface.
        /// </summary>
        [DispId(0x60030009)]
        double MinimumDwellTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] get; }

        [DispId(0x6003000a)]
        double LowVoltageStageBias { [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
