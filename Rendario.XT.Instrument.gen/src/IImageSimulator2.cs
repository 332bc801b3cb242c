/*
 * Adds setters to the simulator contract. Buffers are read or replaced either by acquisition
 * channel plus scan connection index, or by an ImageDataSource. Each Get/Set pair takes the same
 * key arguments. This is a separate IUnknown-based interface, not derived from IImageSimulator,
 * and its member order defines its vtable.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("01F3D713-9F5F-4167-BC58-7E13E2C6150C")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(64)))]
    public interface IImageSimulator2
    {
        
        [DispId(1610678274)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetImageBuffer(
                    [In()] int nAcquisitionChannel, 
                    [In()] int nScanConnectionIndex);
        
        /// <summary>
        /// ppIImage is an [In] interface argument; the server receives the caller's IRawImage2
        /// pointer.
        /// </summary>
        [DispId(1610678275)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetImageBuffer(
                    [In()] int nAcquisitionChannel, 
                    [In()] int nScanConnectionIndex, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
        
        [DispId(1610678276)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer(
                    [In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);
        
        [DispId(1610678277)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetImageDataSourceBuffer(
                    [In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
    }
}
