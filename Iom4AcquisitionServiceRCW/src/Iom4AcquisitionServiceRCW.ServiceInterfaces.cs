/*
 * Declares managed views of native COM interfaces so .NET code can reach services for detectors,
 * scan alignment, reference images, storage settings and offloading through runtime callable
 * wrappers. Every interface here is ComImport and IUnknown-based, so the runtime supplies each
 * method body and dispatches every call through the native vtable in the order the members are
 * declared. Three interfaces describe calls the native side makes to a sink, and each is paired
 * with a delegate type, hidden from COM, whose signature matches its event method. Objects are
 * reached by return values, such as a detector service handing out a gain and offset control whose
 * segments come through a collection.
 */
namespace Iom4AcquisitionServiceRCW
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Exposes one on/off setting whose getter and setter take two consecutive vtable slots. As a
    /// COM bool the value travels as a VARIANT_BOOL, and the DispId only labels the member in the
    /// type library, since calls here go through the vtable.
    /// </summary>
    [Guid("992BEEEB-619E-4439-8CB4-852A7E73C3E7"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation))]
    public interface IElementaryElectronCountingService
    {
        [DispId(0x60010000)]
        bool ElementaryElectronCounting { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }

    /// <summary>
    /// Converts an exposure time and gain pair into an integer sensitivity index and applies an
    /// index back. Neither method preserves its signature, so a failing HRESULT from either reaches
    /// the caller as a managed exception.
    /// </summary>
    [Guid("2EC196B2-7BFB-4773-86B6-B21BEFAFE0CD"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation))]
    public interface IFlucamAutoExposureService
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetSensitivityIndex([In] double ExposureTime, [In] double gain);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSensitivityIndex([In] int sensitivityIndex);
    }

    /// <summary>
    /// The native side calls this on a sink. PreserveSig makes the runtime take the void signature
    /// literally rather than treating the method as returning an HRESULT, so no HRESULT is
    /// translated into an exception for this call.
    /// </summary>
    [Guid("4D928706-9BFF-4847-A5F3-B9A4BB4EFA23"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation))]
    public interface IFruInfoEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FruInfoChanged();
    }

    /// <summary>
    /// Has the same empty signature as FruInfoChanged and is hidden from COM, so only managed
    /// subscribers use it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFruInfoEvents_FruInfoChangedEventHandler();

    /// <summary>
    /// The control comes back as a native interface pointer, which the wrapper exposes as an
    /// IStemGainOffsetControl reference.
    /// </summary>
    [Guid("439C8BE6-8BBC-49CD-BFD2-338AD3BBD073"), TypeLibType(TypeLibTypeFlags.FOleAutomation), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMultiSegmentStemDetectorService
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IStemGainOffsetControl CreateGainOffsetControl();
    }

    /// <summary>
    /// The custom marshaler on GetEnumerator wraps the native IEnumVARIANT in a managed
    /// IEnumerator, so callers can use foreach over the pairs. Add and Remove pass each pair as an
    /// interface pointer. The declared order of these four methods fixes their vtable slots, so
    /// reordering them would call a different native method.
    /// </summary>
    [Guid("034E41BA-D796-49D0-ADB6-ECEE98129802"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)), ComImport]
    public interface IMutableKeyValuePairCollection : IKeyValuePairCollection
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] KeyValuePair pIKeyValuePair);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] KeyValuePair pIKeyValuePair);
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so a failure shows only as an exception converted
    /// from the native HRESULT.
    /// </summary>
    [Guid("2F10BA83-04FE-46B3-B355-CF0A77E95465"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), ComImport]
    public interface IOffloadApplicationService
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelAllScheduledOffloads();
    }

    /// <summary>
    /// Both calls carry no data in or out, and any failing HRESULT from either surfaces as a
    /// managed exception.
    /// </summary>
    [Guid("4C3267C8-E824-4531-A526-D611281C10BC"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IReferenceImageAcquisitionControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Wait();
    }

    /// <summary>
    /// Items come back as plain IUnknown objects, so a caller must cast to the interface it needs.
    /// The cast performs a QueryInterface and throws InvalidCastException if the object lacks that
    /// interface. The size is a separate method rather than a Count property.
    /// </summary>
    [Guid("FC372E5A-EAC6-4460-9AE0-A64FF8ACD7F3"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IReferenceImageGainAcquisitionCollection
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ReferenceImageGainAcquisition([In] int indexOfImage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReferenceImageGainAcquisitionCollectionSize();
    }

    /// <summary>
    /// X and Y alignments are read and written independently, each through its own getter and
    /// setter pair that passes a RasterAlignments interface pointer.
    /// </summary>
    [Guid("B96D1BE1-29F7-417F-AF29-C58E6122EBA7"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IScanAlignmentData
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Rendario.Imaging.gen.Scanning.RasterAlignments GetScanAlignmentsX();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetScanAlignmentsX([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.RasterAlignments pIAlignments);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.Scanning.RasterAlignments GetScanAlignmentsY();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetScanAlignmentsY([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.RasterAlignments pIAlignments);
    }

    /// <summary>
    /// Alignment data is read and written per scanning pattern, with the pattern interface passed
    /// as the first argument. The current scan mode is a single int chosen from the values
    /// GetScanModes reports.
    /// </summary>
    [Guid("B4F1E371-B9BE-4567-AB03-B620E38457A7"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IScanAlignments
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        /// <summary>
        /// The marshaler turns the returned SAFEARRAY of VT_INT elements into a managed int array.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int[] GetScanModes();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetScanMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetScanMode([In] int Value);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ScanAlignmentData GetScanAlignmentData([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.IPattern pIPattern);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetScanAlignmentData([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.IPattern pIPattern, [In, MarshalAs(UnmanagedType.Interface)] ScanAlignmentData pIAlignments);
    }

    /// <summary>
    /// Like FruInfoChanged, this event method preserves its void signature, and the notification
    /// carries no arguments, so a handler learns only that some alignment changed.
    /// </summary>
    [Guid("7A52FE15-EEA0-4F2B-8DC9-4B3B81E9BF27"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), ComImport]
    public interface IScanAlignmentsEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnScanAlignmentChanged();
    }

    /// <summary>
    /// Matches OnScanAlignmentChanged's empty signature and is kept out of COM visibility.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScanAlignmentsEvents_OnScanAlignmentChangedEventHandler();

    /// <summary>
    /// The idle detector is set and read as an interface pointer typed from the StemDetector
    /// wrapper, so a getter call returns a wrapper around whatever object the native service holds.
    /// </summary>
    [Guid("C1FB1763-0DBB-47B6-A582-6A808BFD985F"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IScanService
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetIdleStemDetector([In, MarshalAs(UnmanagedType.Interface)] IomAcquisitionStemRCW.StemDetector pIDetector);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IomAcquisitionStemRCW.StemDetector GetIdleStemDetector();
    }

    /// <summary>
    /// The property is read-only, so only the getter occupies a vtable slot, and it returns the
    /// collection as an interface pointer.
    /// </summary>
    [Guid("65DCE13A-AA6A-4119-9031-C87C2A4B1C48"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IScanTaskService
    {
        [DispId(0x60010000)]
        IDetectorControlCollection DetectorControls { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Gain and offset each have a getter, a setter and a range getter, and each range comes back
    /// as a RangeFloat interface object. OffsetMode is read-only, and Segments gives access to
    /// per-segment gain and offset through a collection.
    /// </summary>
    [Guid("E470B10D-C7E2-471A-8189-DFF19BCC4534"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IStemGainOffsetControl : IDetectorControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetGain();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetGain([In] double newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetGainRange();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetOffset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOffset([In] double newVal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Rendario.Common.gen.RangeFloat GetOffsetRange();
        /// <summary>
        /// The enum crosses as its underlying integer. ComAliasName only records the type-library
        /// alias name for the native enum.
        /// </summary>
        [DispId(0x60020006), ComAliasName("IomAcquisitionStemLib.OffsetMode")]
        IomAcquisitionStemRCW.OffsetMode OffsetMode { [return: ComAliasName("IomAcquisitionStemLib.OffsetMode")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60020007)]
        IStemGainOffsetControlSegmentCollection Segments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// A segment offers plain double getters and setters for gain and offset, and unlike the parent
    /// control it has no range getters.
    /// </summary>
    [Guid("E870E316-3CA2-47ED-B27B-781A47056627"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IStemGainOffsetControlSegment
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetGain();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetGain([In] double newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetOffset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOffset([In] double newVal);
    }

    /// <summary>
    /// The indexer carries DispId 0, the default member, so automation clients can index without
    /// naming it, and Count carries DispId 1. The enumerator uses the same
    /// IEnumVARIANT-to-IEnumerator custom marshaler as the key value pair collection.
    /// </summary>
    [Guid("4EBAE9F5-6943-42DB-BA56-28D4EE9492EA"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IStemGainOffsetControlSegmentCollection
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IEnumerator GetEnumerator();
        [DispId(0)]
        IStemGainOffsetControlSegment this[int index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// IpAddress crosses as a BSTR in both directions, and a null managed string marshals as a null
    /// BSTR. The ignore flag is a bool passed as a VARIANT_BOOL.
    /// </summary>
    [Guid("9C7AC37A-7926-4B74-A660-3519F88A0B96"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IStorageSystemService
    {
        [DispId(0x60010000)]
        string IpAddress { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }
        [DispId(0x60010002)]
        bool IgnoreUnavailableStorageSystem { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }

    /// <summary>
    /// Connection is started and ended with argument-less calls. The two queries return bool
    /// values, which COM interop marshals from VARIANT_BOOL by default.
    /// </summary>
    [ComImport, Guid("78CD1089-ED08-49A5-B23F-D9AAD702DC53"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXDetectorService
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartConnect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsAutoConnectEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsDisconnectable();
    }

    /// <summary>
    /// Unlike the other two event interfaces, this method is not PreserveSig, so its signature is
    /// treated as returning an HRESULT. The new state arrives as a bool argument.
    /// </summary>
    [Guid("F49A36DE-4C2B-4B9F-BD9D-7D596E655EDA"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface ISuperXDetectorServiceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsAutoConnectEnabledStateChanged(bool newValue);
    }

    /// <summary>
    /// Takes the same single bool as IsAutoConnectEnabledStateChanged and is hidden from COM,
    /// serving managed handlers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISuperXDetectorServiceEvents_IsAutoConnectEnabledStateChangedEventHandler(bool newValue);
}
