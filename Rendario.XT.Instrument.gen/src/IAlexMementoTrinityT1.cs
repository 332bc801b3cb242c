/*
 * Declares a COM interface for a memento section with the shared item lookup plus read-only flags,
 * doubles and a Settings string. It has the same member names, types and DispIds as
 * IAlexMementoTrinityT2, but its own GUID, so the two are distinct COM types and a cast between
 * them fails.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x10c0)]
    [Guid("460359C0-FA82-47D9-80C3-F34E2CB43D89")]
    [ComImport]
    public interface IAlexMementoTrinityT1 : IMementoSection
    {
        /// <summary>
        /// The shared members are redeclared first because vtable slots follow declaration order,
        /// and reordering them would misroute every call.
        /// </summary>
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Available and Active marshal as VARIANT_BOOL by default, while the double values need no
        /// conversion.
        /// </summary>
        [DispId(0x60030000)]
        bool Available { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; }

        [DispId(0x60030001)]
        bool Active { [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030002)]
        double Contrast { [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030003)]
        double Brightness { [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030004)]
        double Gain { [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030005)]
        double Offset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; }

        /// <summary>
        /// MinimumDwellTime has DispId 0x60030006 in this interface and in T2, but 0x60030007 in T3
        /// and 0x60030009 in TLD.
        /// </summary>
        [DispId(0x60030006)]
        double MinimumDwellTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; }

        /// <summary>
        /// Settings is returned as a single BSTR, and nothing here defines its internal format.
        /// </summary>
        [DispId(0x60030007)]
        string Settings { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] get; }
    }
}
