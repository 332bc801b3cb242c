/*
 * Controls one image data source over COM. Start and Stop drive it. Detectors and detector
 * configurations are attached per detector-application string, and an image source can be attached
 * directly. The interface is dual, so both the DispIds and the member order form the binary
 * contract with the server.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("9FE0DE1E-C783-419F-8ECA-377A9EA5D775")]
    [TypeLibType(((short)(4160)))]
    public interface IImageDataSource
    {
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Start();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stop();
        
        /// <summary>
        /// The DetectorApplication string is the same key parameter taken by
        /// IsDetectorApplicationActive and AttachDetectorConfiguration.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttachDetector([In()] [MarshalAs(UnmanagedType.BStr)] string DetectorApplication, [In()] [MarshalAs(UnmanagedType.Interface)] IDetector Detector);
        
        /// <summary>
        /// Returns an int rather than a bool, matching the type library signature, so callers test
        /// the number themselves.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsDetectorApplicationActive([In()] [MarshalAs(UnmanagedType.BStr)] string DetectorApplication);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttachImage([In()] [MarshalAs(UnmanagedType.Interface)] ImageSource Image);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestartFilter();
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttachDetectorConfiguration(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string DetectorApplication, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] IDetectorConfiguration DetectorConfiguration);
    }
}
