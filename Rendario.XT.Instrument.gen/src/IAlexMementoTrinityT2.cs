/*
 * Declares a COM interface for a memento section with generic item lookup plus read-only flags,
 * doubles and a Settings string. Its members and DispIds match IAlexMementoTrinityT1, but the
 * different GUID makes it a separate COM type, so a query for one does not yield the other.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("04BF29CF-2428-48E6-8E09-8E025C9C8264")]
    [ComImport]
    [TypeLibType((short) 0x10c0)]
    public interface IAlexMementoTrinityT2 : IMementoSection
    {
        /// <summary>
        /// Declaration order sets vtable slots, so these shared members must stay first and in this
        /// order.
        /// </summary>
        [DispId(1)]
        IMementoItems Items  { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Available and Active use default VARIANT_BOOL marshalling.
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
        double Offset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; }

        /// <summary>
        /// DispId 0x60030006 for MinimumDwellTime matches T1 but not T3, where ScintillatorVoltage
        /// takes 0x60030006.
        /// </summary>
        [DispId(0x60030006)]
        double MinimumDwellTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; }

        /// <summary>
        /// Settings comes back as BSTR text whose layout is not defined by this interface.
        /// </summary>
        [DispId(0x60030007)]
        string Settings { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030007)] get; }
    }
}
