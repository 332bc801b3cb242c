/*
 * Declares a COM interface for a direct-detection camera context with the detector, output,
 * settings, query and clone members of IGardatraDirectDetectionCameraContext2, plus read-write
 * reference image settings. Calls are dispatched through IUnknown vtable slots in declaration
 * order, so the members must keep this order. Casting a COM object to this type queries for this
 * interface's Guid and throws InvalidCastException if the object does not implement it, so holding
 * one of the two context interfaces says nothing about whether the object answers the other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Pipeline;
using IomAcquisitionCoreRCW;
using IomAcquisitionScanRCW;

namespace IomAcquisitionCameraRCW
{
    /// <summary>
    /// Same layout as IGardatraDirectDetectionCameraContext2 but with a distinct interface GUID.
    /// ReferenceImageSettings is inserted before GetNumberOfFrames, so the two interfaces are not
    /// slot-compatible from that point on and cannot be cast to each other.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("A62778F1-4B51-4997-902B-875DF017187A")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGardatraDirectDetectionCameraContext3 : ICameraContext2
    {
        [DispId(1610678272)]
        Detector2 Detector { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610678273)]
        IPipelineSource Output { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743808)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode { [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }

        [DispId(1610743810)]
        RectangleInt ReadoutArea { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610743812)]
        Size2DInt PixelBinning { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610743814)]
        ICameraExposureTypeSettings ExposureSettings { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610743816)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode { [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] set; }

        /// <summary>
        /// The bool result is marshalled as a 4-byte Win32 BOOL, so any nonzero native value reads
        /// as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Revise();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetSupportedExposureTimeRange();

        /// <summary>
        /// The clone comes back typed as ICameraContext2; a cast to this interface queries the
        /// clone for its Guid and throws if the clone does not answer it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 Clone();

        [DispId(1610743822)]
        IFractionationType Fractionation { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Getter and setter pass bool as a 4-byte BOOL by default marshalling.
        /// </summary>
        [DispId(1610743824)]
        bool ElectronCounting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetFractionIncrementSize();

        [DispId(1610809344)]
        bool AlignIntegratedImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610809346)]
        int StoredSuperResolutionFactor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610809348)]
        GardatraDoseFractionsStorageParameters FractionStorageParameters { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Interface-typed, so the value set here is sent as a COM interface pointer marked [In].
        /// </summary>
        [DispId(1610809350)]
        ReferenceImageSettings ReferenceImageSettings { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Still the last slot here, so new members go after it to keep earlier slots in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetNumberOfFrames();
    }
}
