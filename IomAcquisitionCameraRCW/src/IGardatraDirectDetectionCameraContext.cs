/*
 * Declares the native acquisition context, derived from ICameraContext. It is a set of get/set
 * properties for acquisition mode, readout area, binning, exposure, correction, electron counting,
 * image alignment, fractionation, stored super-resolution factor and fraction storage. It also has
 * calls to Revise, Clone, and query the saturation point, supported exposure range and frame
 * count. Detector and Output are read-only handles returned as interface pointers. Every accessor
 * is its own vtable slot, getter before setter, so the declaration order is the binding contract
 * with the native object.
 */
namespace IomAcquisitionCameraRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("42C96F94-34B8-43D9-8679-DAA312C6ACAF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGardatraDirectDetectionCameraContext : ICameraContext {
        /// <summary>
        /// DispIds are kept for late-bound callers. Because the interface is IUnknown-based,
        /// managed calls go through the vtable and ignore them.
        /// </summary>
        [DispId(0x60010000)]
        IomAcquisitionCoreRCW.Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010001)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020000)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode"), In]
            set;
        }
        /// <summary>
        /// Values such as this rectangle travel as COM interface pointers in both directions, not
        /// as plain structures.
        /// </summary>
        [DispId(0x60020002)]
        Rendario.Common.gen.RectangleInt ReadoutArea {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// The binning size is also passed as an interface. Assigning a new Size2DInt object hands
        /// its native pointer to the context.
        /// </summary>
        [DispId(0x60020004)]
        Rendario.Common.gen.Size2DInt PixelBinning {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// The setter takes an interface pointer. A managed object passed here that is not itself a
        /// COM wrapper is exposed to the native side through a COM callable wrapper.
        /// </summary>
        [DispId(0x60020006)]
        ICameraExposureTypeSettings ExposureSettings { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
        /// <summary>
        /// The correction mode enum crosses as its underlying integer, and values outside the enum
        /// are not checked on the managed side.
        /// </summary>
        [DispId(0x60020008)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            set;
        }
        /// <summary>
        /// Revise returns a VARIANT_BOOL converted to bool. What true means is decided by the
        /// native implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Revise();
        /// <summary>
        /// Clone is typed as the base context. To reach this interface, callers cast the result,
        /// which queries the clone and throws if the clone does not support it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ICameraContext Clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetSaturationPoint();
        /// <summary>
        /// The exposure time range comes back as a RangeFloat interface, not as two numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();
        /// <summary>
        /// Accessors written on one line still get separate slots, getter first, in the same order
        /// as the multi-line properties.
        /// </summary>
        [DispId(0x60030000)]
        bool ElectronCounting {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
        }
        [DispId(0x60030002)]
        bool AlignIntegratedImage {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60030004)]
        IFractionationType Fractionation {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.Interface), In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// A plain int property passed by value. Its allowed values are set by the native object;
        /// SupportedSuperResolutionFactors on the camera lists candidate factors.
        /// </summary>
        [DispId(0x60030006)]
        int StoredSuperResolutionFactor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x60030008)]
        GardatraDoseFractionsStorageParameters FractionStorageParameters {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// The frame count returns through the retval output, so a native failure raises an
        /// exception instead of returning a count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetNumberOfFrames();
    }
}
