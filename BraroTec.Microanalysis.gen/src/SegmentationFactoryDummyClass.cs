/*
 * Exposes a COM class that gives managed code segmentation objects built by a native component.
 * Every method is extern, so the runtime routes each call to the COM object registered under the
 * class Guid and no managed body runs. Each create method takes a configuration interface, plus
 * either a resolution or an input image, and returns an ISegmentation.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike the other classes in these files, this one carries no TypeLibType FCanCreate flag.
    /// </summary>
    [Guid("5C83EF5C-6365-4450-B34B-E117C3CDD137")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SegmentationFactoryDummyClass : ISegmentationFactory, SegmentationFactoryDummy
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISegmentation CreateRegularSegmentation([MarshalAs(UnmanagedType.Interface), In] IRegularSegmentationConfig Config, [In] MaResolution res);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISegmentation CreateSlicoSegmentation([MarshalAs(UnmanagedType.Interface), In] ISlicoSegmentationConfig Config, [MarshalAs(UnmanagedType.Interface), In] IMaImage inImg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISegmentation CreateHfsSegmentation([MarshalAs(UnmanagedType.Interface), In] IHfsSegmentationConfig Config, [MarshalAs(UnmanagedType.Interface), In] IMaImage inImg);
        /// <summary>
        /// Takes the same inputs as CreateHfsSegmentation, plus a token that is passed through to
        /// the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISegmentation CreateHfsSegmentationCancellable([MarshalAs(UnmanagedType.Interface), In] IHfsSegmentationConfig Config, [MarshalAs(UnmanagedType.Interface), In] IMaImage inImg, [MarshalAs(UnmanagedType.Interface), In] ICancellationToken token);
    }
}
