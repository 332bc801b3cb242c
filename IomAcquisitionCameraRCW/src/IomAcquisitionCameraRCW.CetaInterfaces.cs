/*
 * Declares managed views of three native COM interfaces for a camera detector and its acquisition
 * settings, so managed code can call the native object through its vtable with no managed
 * implementation. ICetaContext and ICeta2Context expose the same settings properties and range
 * queries, and ICeta2Context adds view settings and a sub-frame alignment flag. ICeta3 creates
 * contexts, tasks and settings objects and controls insertion, enabling and the shutter. Each
 * member is an InternalCall on a ComImport interface, so declaration order is vtable slot order:
 * members must not be reordered, removed or inserted in the middle.
 */
namespace IomAcquisitionCameraRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Redeclares every ICetaContext member in the same order before adding its own, because COM
    /// interop lays out a ComImport interface's vtable only from the members it declares itself and
    /// does not pull in inherited ones. The two lists must be kept in step. The interface is
    /// IUnknown-based, so calls go through vtable slots and the DispId values do not pick the
    /// method.
    /// </summary>
    [ComImport, Guid("CA82FA3F-0EC8-4D85-A8A9-8C9D42C224DC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICeta2Context : ICetaContext
    {
        /// <summary>
        /// A get-only property takes one vtable slot, and the returned interface pointer is wrapped
        /// in a runtime callable wrapper.
        /// </summary>
        [DispId(0x60010000)]
        IomAcquisitionCoreRCW.Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010001)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The enum crosses as its underlying integer, and ComAliasName only records the
        /// type-library name without changing marshaling. A property with both accessors takes two
        /// consecutive slots, getter first.
        /// </summary>
        [DispId(0x60020000), ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }
        /// <summary>
        /// The rectangle is passed as a COM interface pointer rather than a blittable struct, so it
        /// crosses the boundary as an object reference.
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
        /// Without PreserveSig, the native method returns an HRESULT and hands back its result
        /// through a trailing out parameter. A failing HRESULT surfaces as an exception, and bool
        /// is marshaled as VARIANT_BOOL by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Revise();
        /// <summary>
        /// Clone is typed as the base ICameraContext. Getting back to this interface needs a cast,
        /// which does a QueryInterface and throws InvalidCastException if the native object does
        /// not support it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSaturationPoint();
        /// <summary>
        /// The range comes back as an interface pointer, so its bounds are read through further COM
        /// calls on the returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();
        /// <summary>
        /// From here the slots continue in the same order as the tail of ICetaContext.
        /// </summary>
        [DispId(0x60030000)]
        bool CloseShutterDuringReadout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60030002)]
        int NumberOfCombinedSubFrames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60030004)]
        bool CorrelatedDoubleSampling { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60030006)]
        Rendario.Common.gen.Size2DInt PixelSkipping { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedFrameTimeRange();
        /// <summary>
        /// Only the two members that ICetaContext does not declare come last, so every slot shared
        /// with the base keeps its position.
        /// </summary>
        [DispId(0x60040000)]
        ICetaViewSettings ViewSettings { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60040002)]
        bool AlignSubFrames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// FNonExtensible and FOleAutomation are type-library flags and do not change how the runtime
    /// calls these methods. Nothing in this declaration enforces an order of calls between members.
    /// </summary>
    [Guid("1EBDB390-B899-4900-93EE-A4BA18A4D721"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), ComImport]
    public interface ICeta3 : ICameraDetector3
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRetractable();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert, BeginInsert and WaitForInsert are separate slots. The declaration does not tie a
        /// BeginInsert to a later WaitForInsert, so any pairing rests on the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForInsert();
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
        /// Each Create method returns a fresh interface pointer in a runtime callable wrapper. The
        /// native reference lives until the wrapper is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        CameraShutter GetShutter();
        /// <summary>
        /// The shutter value is passed in as the enum's integer. A value outside the enum's members
        /// still marshals, and whether it is accepted is up to the native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShutter([In, ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraTask2 CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 CreateContext();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        /// <summary>
        /// The returned ICetaContext3 is the type that GetAvailableRecordingLength takes as its
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICetaContext3 CreateCetaContext();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraFrameTimeSettings CreateFrameTimeSettings();
        /// <summary>
        /// A null task is marshaled as a null interface pointer. What that means is decided by the
        /// native method, and a failing HRESULT becomes an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        CameraRecordingTask CreateCameraRecordingTask([In, MarshalAs(UnmanagedType.Interface)] IomAcquisitionCoreRCW.Task pIAcquisitionTask);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraRecordingContext CreateRecordingContext([In, MarshalAs(UnmanagedType.Interface)] ICameraContext2 pICameraContext);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureAndFrameTimeSettings CreateExposureAndFrameTimeSettings();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICetaViewSettings CreateViewSettings();
        /// <summary>
        /// The context is passed in as an interface pointer and the count comes back as a plain int
        /// through the retval slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAvailableRecordingLength([In, MarshalAs(UnmanagedType.Interface)] ICetaContext3 pIAcquisitionContext);
    }

    /// <summary>
    /// Declares the member list and DispIds that ICeta2Context repeats. Editing one list without
    /// the other shifts the slots the derived interface calls.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("783EA109-568D-485F-B24C-346C5FE81B0D")]
    public interface ICetaContext : ICameraContext
    {
        /// <summary>
        /// Same slot position and DispId as the matching getter on ICeta2Context.
        /// </summary>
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
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSaturationPoint();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();
        /// <summary>
        /// Boolean properties marshal as VARIANT_BOOL in both directions unless a MarshalAs
        /// attribute says otherwise.
        /// </summary>
        [DispId(0x60030000)]
        bool CloseShutterDuringReadout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60030002)]
        int NumberOfCombinedSubFrames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60030004)]
        bool CorrelatedDoubleSampling { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Like PixelBinning, the size is passed as an interface pointer in both accessors rather
        /// than copied as a value.
        /// </summary>
        [DispId(0x60030006)]
        Rendario.Common.gen.Size2DInt PixelSkipping { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// This is the last slot of this interface. The extra ICeta2Context members occupy the
        /// slots that follow it in that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedFrameTimeRange();
    }
}
