/*
 * Declares managed views of native COM interfaces for camera acquisition contexts, preview
 * contexts and a detector, so .NET code can call a native object through a runtime callable
 * wrapper. Every interface here is IUnknown-based, so each call goes through a vtable slot fixed
 * by the order members are declared, and the DispId attributes take no part in it. The GUID on
 * each interface must match the native interface identifier, or casting a wrapper to it fails. No
 * member carries PreserveSig, so a failing HRESULT is thrown as an exception and the declared
 * return type is the native out-retval value.
 */
namespace IomAcquisitionCameraRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The runtime builds this interface's vtable from the members declared here, in this order.
    /// Each read-write property takes two consecutive slots, getter then setter, and each read-only
    /// property or method takes one. Moving, inserting or deleting any member shifts every later
    /// slot, so calls would reach the wrong native method with no compile-time error.
    /// </summary>
    [ComImport, Guid("8BA152CD-C256-4AC0-BF17-7772069461F7"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFalconECContext : IFalconContext
    {
        /// <summary>
        /// Read-only, so only one slot is used here. The result is an interface pointer that the
        /// marshaler wraps in another runtime callable wrapper.
        /// </summary>
        [DispId(0x60010000)]
        IomAcquisitionCoreRCW.Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010001)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// ComAliasName only records the type-library alias in metadata. The enum crosses the
        /// boundary as its underlying integer, so its numeric values must match the native
        /// enumeration.
        /// </summary>
        [DispId(0x60020000), ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }
        /// <summary>
        /// Both directions pass a COM interface pointer: the getter returns a wrapper and the
        /// setter hands the native object the pointer behind the given wrapper.
        /// </summary>
        [DispId(0x60020002)]
        Rendario.Common.gen.RectangleInt ReadoutArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020004)]
        Rendario.Common.gen.Size2DInt PixelBinning { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020006)]
        ICameraExposureTypeSettings ExposureSettings { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020008), ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] set; }
        /// <summary>
        /// The bool uses the default COM interop marshaling for Boolean, a VARIANT_BOOL. A failure
        /// HRESULT raises an exception instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Revise();
        /// <summary>
        /// Declared to return ICameraContext, not this interface. Reaching the members here on the
        /// copy needs a cast, which issues a QueryInterface against the GUID above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSaturationPoint();
        /// <summary>
        /// Returns an interface wrapper rather than a struct, so reading the bounds means further
        /// calls into the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();
        /// <summary>
        /// The DispId here differs from the one on the same-named property in IFalconECContext2,
        /// but only the slot position affects calls through this interface.
        /// </summary>
        [DispId(0x60030000)]
        IFractionationType Fractionation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumberOfFrames();
        [DispId(0x60040000)]
        bool ElectronCounting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60040002)]
        bool AlignIntegratedImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Marshaled as a BSTR both ways; the interop marshaler allocates and frees the native
        /// string, and a null string crosses as a null BSTR.
        /// </summary>
        [DispId(0x60040004)]
        string RecordingLabel { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040006)]
        bool RecordFinalImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Holds most of the same members as IFalconECContext, but in a different order: Clone comes
    /// after GetSupportedExposureTimeRange, ElectronCounting moves ahead of the frame methods, and
    /// GetFractionIncrementSize is added. The two layouts are therefore not slot-compatible, so
    /// members must never be copied between them without keeping each interface's own order.
    /// </summary>
    [ComImport, Guid("CBBFC914-8F31-4E8D-8633-C9B6A56E250F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFalconECContext2 : IFalconContext2
    {
        [DispId(0x60010000)]
        IomAcquisitionCoreRCW.Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010001)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020000), ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }
        [DispId(0x60020002)]
        Rendario.Common.gen.RectangleInt ReadoutArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020004)]
        Rendario.Common.gen.Size2DInt PixelBinning { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020006)]
        ICameraExposureTypeSettings ExposureSettings { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020008), ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Revise();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSaturationPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();
        /// <summary>
        /// Returns ICameraContext2, pairing the second context family with the second
        /// camera-context interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 Clone();
        /// <summary>
        /// Sits between Clone and ElectronCounting here, unlike in IFalconECContext, and its DispId
        /// also differs; only the position matters for these calls.
        /// </summary>
        [DispId(0x6002000E)]
        IFractionationType Fractionation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020010)]
        bool ElectronCounting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Declared only on this interface. Its slot lies between ElectronCounting and
        /// GetNumberOfFrames, so every member after it is shifted relative to IFalconECContext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetFractionIncrementSize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumberOfFrames();
        [DispId(0x60040000)]
        bool AlignIntegratedImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60040002)]
        string RecordingLabel { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040004)]
        bool RecordFinalImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// In the preview contexts, PixelBinning is declared before ReadoutArea, the reverse of the
    /// acquisition contexts, so each group keeps its own slot order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("52E471B9-A463-4071-99F4-6B37D8968BC4")]
    public interface IFalconPreviewContext : ICameraPreviewContext
    {
        /// <summary>
        /// Typed as CameraDetector2 here, while IFalconPreviewContext2 returns CameraDetector3.
        /// Each preview interface exposes its own generation of the detector wrapper.
        /// </summary>
        [DispId(0x60010000)]
        CameraDetector2 Camera { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020000)]
        Rendario.Common.gen.Size2DInt PixelBinning { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020002)]
        Rendario.Common.gen.RectangleInt ReadoutArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Read-only and declared after the two read-write properties, so its slot follows their
        /// four getter and setter slots.
        /// </summary>
        [DispId(0x60020004)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource PreviewOutput { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Typed as Falcon here and as Falcon2 in IFalconPreviewContext2.
        /// </summary>
        [DispId(0x60020005)]
        Falcon FalconCamera { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Uses the same member order as IFalconPreviewContext, changing only the returned wrapper
    /// types, so the two share a slot layout while keeping separate GUIDs.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("126E33CD-E8D2-4C3A-94E9-86AA94E4CE9B"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFalconPreviewContext2 : ICameraPreviewContext2
    {
        [DispId(0x60010000)]
        CameraDetector3 Camera { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020000)]
        Rendario.Common.gen.Size2DInt PixelBinning { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020002)]
        Rendario.Common.gen.RectangleInt ReadoutArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020004)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource PreviewOutput { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020005)]
        Falcon2 FalconCamera { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// FNonExtensible marks the interface as closed to members added at run time. As with the
    /// others, the declaration order below is the vtable layout.
    /// </summary>
    [ComImport, Guid("70490010-43FA-4A7D-BB27-5DCA9061865F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface IFlucam : ICameraDetector2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRetractable();
        /// <summary>
        /// The enum comes from the IomAcquisitionCoreRCW namespace while its alias names
        /// IomAcquisitionCoreLib. Only its integer value crosses the boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert, BeginInsert and WaitForInsert are separate slots. These declarations do not
        /// require BeginInsert to come before WaitForInsert; any ordering rule is kept by the
        /// native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForInsert();
        /// <summary>
        /// Retract, BeginRetract and WaitForRetract mirror the insert trio, each in its own slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRetract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRetract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForSettling();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEnabled();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();
        /// <summary>
        /// Each Create method returns a new interface wrapper. Nothing here ties the returned
        /// settings objects to this detector beyond the native object that created them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        CameraShutter GetShutter();
        /// <summary>
        /// The shutter value crosses as an integer and goes in only; failure comes back as an
        /// exception, not a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShutter([In, ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CameraTask CreateTask();
        /// <summary>
        /// Two context factories are declared: the general ICameraContext one and the
        /// IFlucamContext one below. Each takes its own slot, so swapping them would route calls to
        /// the other factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext CreateContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFlucamContext CreateFlucamContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraHDRExposureSettings CreateHDRExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFlucamAutoExposureSettings CreateAutoExposureSettings();
        /// <summary>
        /// The gain range is a float range, while the filter factor below is an integer range. Both
        /// arrive as interface wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetGainRange();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeInt GetFilterFactorRange();
    }
}
