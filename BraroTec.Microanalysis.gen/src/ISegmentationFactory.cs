/*
 * Builds an ISegmentation in one of four ways from a config object of the type
 * ISegmentationParametersFactory hands out. The regular variant takes an MaResolution. The Slico
 * and Hfs variants take an IMaImage, and the Hfs one also has a form that takes an
 * ICancellationToken. Every call crosses into native code, and a failing HRESULT surfaces as an
 * exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("CCD4E835-C4AB-4CE0-B553-C1D1851D38A8")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISegmentationFactory
    {
        /// <summary>
        /// The regular variant takes an MaResolution passed without interface marshaling, and it
        /// needs no IMaImage.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISegmentation CreateRegularSegmentation(
            [In, MarshalAs(UnmanagedType.Interface)]
            IRegularSegmentationConfig Config,
            [In]
            MaResolution res);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISegmentation CreateSlicoSegmentation(
            [In, MarshalAs(UnmanagedType.Interface)]
            ISlicoSegmentationConfig Config,
            [In, MarshalAs(UnmanagedType.Interface)]
            IMaImage inImg);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISegmentation CreateHfsSegmentation(
            [In, MarshalAs(UnmanagedType.Interface)]
            IHfsSegmentationConfig Config,
            [In, MarshalAs(UnmanagedType.Interface)]
            IMaImage inImg);

        /// <summary>
        /// This takes the same inputs as CreateHfsSegmentation plus an ICancellationToken that is
        /// passed to the native side as an interface pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISegmentation CreateHfsSegmentationCancellable(
            [In, MarshalAs(UnmanagedType.Interface)]
            IHfsSegmentationConfig Config,
            [In, MarshalAs(UnmanagedType.Interface)]
            IMaImage inImg,
            [In, MarshalAs(UnmanagedType.Interface)]
            ICancellationToken token);
    }
}
