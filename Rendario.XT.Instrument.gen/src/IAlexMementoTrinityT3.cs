/*
 * Declares a COM interface for a memento section with generic item lookup and read-only values. It
 * differs from the T1 and T2 sections by exposing ScintillatorVoltage in place of Settings.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4B316F35-1EA1-4948-B20B-E5E777F6A84D")]
    [TypeLibType((short) 0x10c0)]
    [ComImport]
    public interface IAlexMementoTrinityT3 : IMementoSection
    {
        /// <summary>
        /// The shared members lead because vtable slots follow declaration order. Any reordering
        /// would send calls to the wrong slot of the COM object.
        /// </summary>
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Available and Active marshal as VARIANT_BOOL by default.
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
        double Offset { [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Because ScintillatorVoltage occupies DispId 0x60030006, MinimumDwellTime moves to
        /// 0x60030007 in this interface. A caller binding by DispId with T1's numbers would
        /// therefore read ScintillatorVoltage instead.
        /// </summary>
        [DispId(0x60030006)]
        double ScintillatorVoltage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; }

        [DispId(0x60030007)]
        double MinimumDwellTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] get; }
    }
}
