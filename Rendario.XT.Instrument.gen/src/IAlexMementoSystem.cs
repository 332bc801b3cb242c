/*
 * Declares a COM interface, imported by GUID, for reading one memento section. It reads the
 * section in two ways: generic item access through the members shared with IMementoSection, and
 * read-only string properties specific to this section. The interface has no managed
 * implementation, so the runtime forwards every call to the underlying COM object.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must equal the COM interface ID. TypeLibType 0x10c0 combines the dual,
    /// non-extensible and dispatchable flags, so members can be reached through the vtable or by
    /// DispId through IDispatch.
    /// </summary>
    [Guid("0B4AD05D-9096-4D3B-86F4-B68E72E2E652")]
    [TypeLibType((short) 0x10c0)]
    [ComImport]
    public interface IAlexMementoSystem : IMementoSection
    {
        /// <summary>
        /// Vtable slots follow declaration order. The shared IMementoSection members therefore come
        /// first, with DispIds 1 to 3, and moving any member here would shift every later slot.
        /// </summary>
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Find maps a name to an item and Name maps an item back to its name. Strings cross as
        /// BSTRs and items as interface pointers, and a failing HRESULT surfaces as an exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        [DispId(0x60030000)]
        string Type { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030001)]
        string InstrumentServerVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030002)]
        string DNumber { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030003)]
        string Accessories { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030004)]
        string BuildNumber { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030005)]
        string BuildDate { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030006)]
        string MachineClassification { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DisplayWidth and DisplayHeight arrive as BSTR text rather than numbers, so callers must
        /// parse them.
        /// </summary>
        [DispId(0x60030007)]
        string DisplayWidth { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030008)]
        string DisplayHeight { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
