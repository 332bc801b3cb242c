/*
 * Declares a COM interface for a direct-detection camera context that reports its detector and
 * pipeline output and holds read-write acquisition, readout, exposure, correction, fractionation,
 * alignment and frame storage settings, plus a few query calls. Calls go through IUnknown vtable
 * slots taken from the order of declaration here, so members must not be reordered, removed or
 * inserted between others. Interface-typed values cross as COM interface pointers, and setters
 * take their argument as [In]. Calls without PreserveSig turn a failing HRESULT into an exception,
 * and the native result parameter becomes the C# return value.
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
    /// The Guid is the interface ID queried when a COM object is cast to this type; the cast throws
    /// InvalidCastException if the object does not answer that ID.
    /// </summary>
    [Guid("EB52C63E-A9AC-406A-BC9C-1852D460347D")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGardatraDirectDetectionCameraContext2 : ICameraContext2
    {
        [DispId(1610678272)]
        Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610678273)]
        IPipelineSource Output { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743808)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }

        [DispId(1610743810)]
        RectangleInt ReadoutArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743812)]
        Size2DInt PixelBinning { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743814)]
        ICameraExposureTypeSettings ExposureSettings { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743816)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] set; }

        /// <summary>
        /// The bool result uses default marshalling, a 4-byte Win32 BOOL where any nonzero value
        /// reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Revise();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetSupportedExposureTimeRange();

        /// <summary>
        /// Returns the base type ICameraContext2, so reaching the members declared here on the
        /// clone needs a cast, which queries the clone for this interface's Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 Clone();

        [DispId(1610743822)]
        IFractionationType Fractionation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Both accessors marshal bool as a 4-byte BOOL, like Revise.
        /// </summary>
        [DispId(1610743824)]
        bool ElectronCounting { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetFractionIncrementSize();

        [DispId(1610809344)]
        bool AlignIntegratedImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int StoredSuperResolutionFactor { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809348)]
        GardatraDoseFractionsStorageParameters FractionStorageParameters { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Last slot of this interface; a member added after it leaves every earlier slot where it
        /// was.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetNumberOfFrames();
    }
}
