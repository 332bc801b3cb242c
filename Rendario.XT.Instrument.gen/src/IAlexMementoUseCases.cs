/*
 * Declares a COM interface for a memento section that adds a UseCase string and an ATubeVoltage
 * double to the shared item lookup.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C5282219-FA98-4668-AF81-2031D6B66A41")]
    [TypeLibType((short) 0x10c0)]
    [ComImport]
    public interface IAlexMementoUseCases : IMementoSection
    {
        /// <summary>
        /// The shared members are redeclared first to keep vtable order.
        /// </summary>
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// UseCase arrives as a BSTR with no stated set of values.
        /// </summary>
        [DispId(0x60030000)]
        string UseCase { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// ATubeVoltage is a plain double and needs no marshalling attribute.
        /// </summary>
        [DispId(0x60030001)]
        double ATubeVoltage { [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
