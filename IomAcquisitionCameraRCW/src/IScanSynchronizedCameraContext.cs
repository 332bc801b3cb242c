/*
 * Declares a COM interface, called through IUnknown vtable slots in declaration order, for a
 * camera context synchronized with scanning. It reports the detector and pipeline output, holds
 * read-write readout area, correction mode and pixel binning, and offers Revise and a minimum
 * dwell time query. Unlike the direct-detection contexts, it has no exposure, acquisition mode or
 * fractionation members.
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
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("07FC1A6B-ADBF-46F5-BEA1-0DD015745F59")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScanSynchronizedCameraContext : IScanningDetectorContext
    {
        [DispId(1610678272)]
        Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610678273)]
        IPipelineSource Output { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The setter takes the rectangle as a COM interface pointer marked [In], so data flows
        /// only into the object.
        /// </summary>
        [DispId(1610809344)]
        RectangleInt ReadoutArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        CameraCorrectionMode CorrectionMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")] set; }

        [DispId(1610809348)]
        Size2DInt PixelBinning { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The bool result is a 4-byte Win32 BOOL under default marshalling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Revise();

        /// <summary>
        /// R8 marshals the result as an 8-byte floating-point number, the same as the default for
        /// double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.R8)]
        double GetMinimumDwellTime();
    }
}
