/*
 * Declares read-only .NET views of COM interfaces covering mixing sources, multi-GIS units, a
 * Nanochemix nozzle and gases, a beam camera type and an optical microscope. Each interface
 * derives from IMementoSection, repeats Items, Find and Name at DispIds 1 to 3, and then adds its
 * own getters starting at 0x60010000. The MethodImpl InternalCall markers leave every body to the
 * runtime's COM interop, which forwards each call to the native object through its vtable slot.
 * Sections nest by returning other interfaces, so a caller goes from IAlexMementoMix to its items,
 * or from IAlexMementoNanochemix to its nozzle and gases.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x10c0 combines the Dual, NonExtensible and Dispatchable flags of
    /// TypeLibTypeFlags. The Guid is the IID the runtime passes to QueryInterface when a wrapper is
    /// cast to this interface, so changing it makes such casts fail. With no InterfaceType
    /// attribute the interface is treated as dual, so its slots follow those of IDispatch.
    /// </summary>
    [ComImport, TypeLibType((short)0x10c0), Guid("E9CA859F-3351-4FEF-AA6E-30466613D53A")]
    public interface IAlexMementoMix : IMementoSection
    {
        /// <summary>
        /// Items, Find and Name are declared again here because a ComImport interface builds its
        /// vtable only from its own members, not from IMementoSection. Removing or reordering any
        /// member shifts every later slot, and calls would then reach the wrong native method.
        /// </summary>
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        /// <summary>
        /// Find sends the name in only, as a BSTR, and receives the item as an interface pointer
        /// wrapped by the runtime. The native object decides what comes back for a name it does not
        /// know.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Name is the reverse of Find: it takes an item and returns its name. The marshaler copies
        /// the returned BSTR into a managed string and frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// Inputs is read separately from the source getters. Source1 to Source3 are always three
        /// fixed properties, so code that handles inputs by index has to choose the matching
        /// property itself.
        /// </summary>
        [DispId(0x60010000)]
        int Inputs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] get; }
        /// <summary>
        /// Each source getter returns a nested section of type IAlexMementoMixItem, which has its
        /// own Items, Find and Name.
        /// </summary>
        [DispId(0x60010001)]
        IAlexMementoMixItem Source1 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] get; }
        [DispId(0x60010002)]
        IAlexMementoMixItem Source2 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] get; }
        [DispId(0x60010003)]
        IAlexMementoMixItem Source3 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)] get; }
    }

    /// <summary>
    /// This is a separate COM interface with its own IID, so a mix item object must be reached
    /// through this type and not through IAlexMementoMix.
    /// </summary>
    [ComImport, TypeLibType((short)0x10c0), Guid("7FFF4A68-326E-411B-99D6-83F3AEB405D5")]
    public interface IAlexMementoMixItem : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// Ratio comes back as a plain double with no conversion. Its units or range are not
        /// defined here.
        /// </summary>
        [DispId(0x60010000)]
        double Ratio { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] get; }
        /// <summary>
        /// Detector and DetectorMode are marshaled as the enum's underlying integer, so a native
        /// value with no named member still arrives as an unnamed enum value.
        /// </summary>
        [DispId(0x60010001)]
        enDetectorType Detector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] get; }
        [DispId(0x60010002)]
        enDetectorMode DetectorMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] get; }
    }

    /// <summary>
    /// The attribute order differs from the other interfaces, which has no effect. Only the order
    /// in which members are declared sets the vtable layout.
    /// </summary>
    [ComImport, Guid("ABE97F23-4CFD-4148-A7CE-2013ED7E187B"), TypeLibType((short)0x10c0)]
    public interface IAlexMementoMultiGIS : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// Count is a separate value. The four MGIS getters below are always present, whatever
        /// Count returns.
        /// </summary>
        [DispId(0x60010000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] get; }
        [DispId(0x60010001)]
        IAlexMementoMGISUnit MGIS1 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] get; }
        [DispId(0x60010002)]
        IAlexMementoMGISUnit MGIS2 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] get; }
        /// <summary>
        /// The getter's attributes are in a different order here than on its neighbours, which does
        /// not change marshaling or the DispId.
        /// </summary>
        [DispId(0x60010003)]
        IAlexMementoMGISUnit MGIS3 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010004)]
        IAlexMementoMGISUnit MGIS4 { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// Nozzle takes the first added DispId, and Gas1 to Gas6 follow in order. That order has to
    /// stay as it is, because it also sets their vtable slots.
    /// </summary>
    [ComImport, TypeLibType((short)0x10c0), Guid("E5331259-BE3C-4B75-A0C8-630F46C7172F")]
    public interface IAlexMementoNanochemix : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        [DispId(0x60010000)]
        IAlexMementoNanochemixNozzle Nozzle { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] get; }
        [DispId(0x60010001)]
        IAlexMementoNanochemixGas Gas1 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] get; }
        [DispId(0x60010002)]
        IAlexMementoNanochemixGas Gas2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010003)]
        IAlexMementoNanochemixGas Gas3 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)] get; }
        [DispId(0x60010004)]
        IAlexMementoNanochemixGas Gas4 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)] get; }
        [DispId(0x60010005)]
        IAlexMementoNanochemixGas Gas5 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)] get; }
        [DispId(0x60010006)]
        IAlexMementoNanochemixGas Gas6 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010006)] get; }
    }

    /// <summary>
    /// One gas channel: a name, a state, and actual and target temperature and pressure, all
    /// read-only.
    /// </summary>
    [ComImport, TypeLibType((short)0x10c0), Guid("07843978-BBD0-448D-B6C4-3191458303FE")]
    public interface IAlexMementoNanochemixGas : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// The property is named Name_2 because C# does not allow it to share the name of the Name
        /// method above. The DispId, not the C# name, is what the native side matches.
        /// </summary>
        [DispId(0x60010000)]
        string Name_2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010001)]
        enNanochemixGasState State { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] get; }
        /// <summary>
        /// Actual and target values come as separate doubles, so any comparison between them, such
        /// as a tolerance check, belongs to the caller.
        /// </summary>
        [DispId(0x60010002)]
        double ActualTemperature { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] get; }
        [DispId(0x60010003)]
        double TargetTemperature { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)] get; }
        [DispId(0x60010004)]
        double ActualPressure { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)] get; }
        [DispId(0x60010005)]
        double TargetPressure { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)] get; }
    }

    [ComImport, Guid("0B136888-E31D-41F5-AA27-AFDF419A4A33"), TypeLibType((short)0x10c0)]
    public interface IAlexMementoNanochemixNozzle : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// State is the only value this interface adds. It is marshaled as the integer behind
        /// enNanochemixNozzleState.
        /// </summary>
        [DispId(0x60010000)]
        enNanochemixNozzleState State { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] get; }
    }

    [ComImport, TypeLibType((short)0x10c0), Guid("C805B9C1-903E-4237-98DF-92578363735D")]
    public interface IAlexMementoOBeam : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// CameraType is returned as a BSTR and copied into a managed string. It is the only member
        /// this interface adds after the three shared ones.
        /// </summary>
        [DispId(0x60010000)]
        string CameraType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// The same flags apply as on the other interfaces. This IID identifies the interface for
    /// IAlexMementoOM casts.
    /// </summary>
    [ComImport, Guid("3A12828F-2045-493E-A2F6-AB686DFD4C10"), TypeLibType((short)0x10c0)]
    public interface IAlexMementoOM : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
        /// <summary>
        /// The four bool getters are marshaled by default as VARIANT_BOOL, which is the COM interop
        /// default for Boolean. Adding a MarshalAs attribute of a different kind would read the
        /// wrong size from the native side.
        /// </summary>
        [DispId(0x60010000)]
        bool Available { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)] get; }
        [DispId(0x60010001)]
        bool Active { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] get; }
        [DispId(0x60010002)]
        bool FiberIllumination { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] get; }
        [DispId(0x60010003)]
        bool LEDIllumination { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)] get; }
        /// <summary>
        /// ZoomFactor is a raw double with no scaling applied here.
        /// </summary>
        [DispId(0x60010004)]
        double ZoomFactor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)] get; }
        /// <summary>
        /// FieldOfView returns a nested interface rather than two numbers, so the width and height
        /// are read through IAlexMementoSizeXY, one call per value.
        /// </summary>
        [DispId(0x60010005)]
        IAlexMementoSizeXY FieldOfView { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
