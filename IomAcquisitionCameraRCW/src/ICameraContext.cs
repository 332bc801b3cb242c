/*
 * Describes a camera detector context as a COM interface: the detector and pipeline output it
 * belongs to, read-write acquisition mode, readout area, pixel binning, exposure settings and
 * correction mode, and methods to revise, clone and query limits. Because it is IUnknown-based,
 * members occupy vtable slots in declaration order. Detector and Output are redeclared with new
 * ahead of the camera members, hiding the IDetectorContext members of the same names, so moving
 * them changes which slot each call reaches. No member uses PreserveSig, so a failing HRESULT from
 * the COM object is thrown as an exception and the declared return type is the value the call
 * yields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Pipeline;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [Guid("237C233A-7362-4975-8A29-35193132CA33")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraContext : IDetectorContext
    {
        [DispId(1610678272)]
        new Detector2 Detector { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(1610678273)]
        new IPipelineSource Output { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(1610743808)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode AcquisitionMode { [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }

        /// <summary>
        /// ReadoutArea, PixelBinning and ExposureSettings cross as COM interface pointers in both
        /// directions, and the setter marks the incoming value In, so nothing is passed back
        /// through the argument.
        /// </summary>
        [DispId(1610743810)]
        RectangleInt ReadoutArea { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610743812)]
        Size2DInt PixelBinning { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610743814)]
        ICameraExposureTypeSettings ExposureSettings { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610743816)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode { [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Revise();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        ICameraContext Clone();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetSupportedExposureTimeRange();
    }
}
