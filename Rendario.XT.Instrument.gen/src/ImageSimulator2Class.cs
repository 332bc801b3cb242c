/*
 * Wraps a COM image simulator coclass whose image buffers can be read and replaced, either by
 * acquisition channel and scan connection index or by image data source. Each extern call is
 * forwarded to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Rendario.XT.Instrument.gen
{
	[Guid("293D7CA8-C2FD-48D1-BA56-56360FC5E3D4")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class ImageSimulator2Class : IImageSimulator2, ImageSimulator2
	{
        /// <summary>
        /// Reads the buffer for one channel and connection; SetImageBuffer writes the same slot
        /// using the same two indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678274)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.IRawImage2 GetImageBuffer([In] int nAcquisitionChannel, [In] int nScanConnectionIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678275)]
        public virtual extern void SetImageBuffer([In] int nAcquisitionChannel, [In] int nScanConnectionIndex, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);

        /// <summary>
        /// Here the buffer is selected by an ImageDataSource interface instead of by indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678276)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678277)]
        public virtual extern void SetImageDataSourceBuffer([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
    }
}
