/*
 * Declares a second camera context interface that repeats the ICameraContext members and adds
 * fractionation, electron counting and a fraction increment size. It derives from IDetectorContext
 * rather than ICameraContext, so a managed ICameraContext2 reference cannot be assigned to
 * ICameraContext, and the object must be cast to each interface separately. As an IUnknown vtable
 * interface, its declaration order sets the slot order. Clone sits after
 * GetSupportedExposureTimeRange here, unlike in ICameraContext, so the two member lists cannot be
 * merged or reordered to match.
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
    [Guid("F88B9832-36A2-4DF3-B856-4997F57D0C3C")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraContext2 : IDetectorContext
    {
        [DispId(1610678272)]
        new Detector2 Detector { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(1610678273)]
        new IPipelineSource Output { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The camera members from AcquisitionMode through GetSupportedExposureTimeRange mirror
        /// ICameraContext in type and marshaling, but they belong to this interface's own vtable,
        /// so a call is dispatched through the interface it is made on.
        /// </summary>
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        [DispId(1610743808)]
        CameraAcquisitionMode AcquisitionMode { [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] set; }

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

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetSupportedExposureTimeRange();

        /// <summary>
        /// Clone returns ICameraContext2, so the returned object keeps access to the fractionation
        /// and electron counting members without another cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 Clone();

        /// <summary>
        /// Fractionation is exchanged as an IFractionationType interface pointer in both the getter
        /// and the setter, with the setter argument marked In.
        /// </summary>
        [DispId(1610743822)]
        IFractionationType Fractionation { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// ElectronCounting is a plain bool. Like the other members it has no PreserveSig, so a
        /// failing HRESULT from the setter surfaces as an exception.
        /// </summary>
        [DispId(1610743824)]
        bool ElectronCounting { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Returns an int directly from the COM object, and any failing HRESULT is raised as an
        /// exception instead of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetFractionIncrementSize();
    }
}
