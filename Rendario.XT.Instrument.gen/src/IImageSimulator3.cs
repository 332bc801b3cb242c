/*
 * Declares the same four buffer get/set calls as IImageSimulator2, but as a dual interface with
 * its own Guid and DispIds. Script clients can late-bind through IDispatch, while .NET binds
 * through the vtable. The runtime treats the two interfaces as unrelated, so casting a COM object
 * to one says nothing about support for the other.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("97EFE8C8-FF4A-4BD8-94B6-A571EB761874")]
    [TypeLibType(((short)(4160)))]
    public interface IImageSimulator3
    {
        
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetImageBuffer(
                    [In()] int nAcquisitionChannel, 
                    [In()] int nScanConnectionIndex);
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetImageBuffer(
                    [In()] int nAcquisitionChannel, 
                    [In()] int nScanConnectionIndex, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
        
        /// <summary>
        /// This pair keys the buffer by an ImageDataSource instead of by the channel and scan
        /// connection indices.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer(
                    [In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);
        
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetImageDataSourceBuffer(
                    [In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
    }
}
