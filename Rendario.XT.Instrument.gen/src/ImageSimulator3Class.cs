/*
 * Wraps the ImageSimulator3 COM coclass, which offers the same four buffer get and set calls as
 * ImageSimulator2Class, keyed by channel and scan connection or by image data source. It also
 * raises IImageSimulator3Events through a connection point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Rendario.XT.Instrument.gen
{
	[Guid("0C052F0D-99A3-41D3-B9BC-7294DD5731A2")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IImageSimulator3Events\0\0")]
	public partial class ImageSimulator3Class : IImageSimulator3, ImageSimulator3, IImageSimulator3Events_Event
	{
        /// <summary>
        /// These DispIds differ from ImageSimulator2Class's, so each class must keep its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.IRawImage2 GetImageBuffer([In] int nAcquisitionChannel, [In] int nScanConnectionIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetImageBuffer([In] int nAcquisitionChannel, [In] int nScanConnectionIndex, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);

        /// <summary>
        /// Replaces the buffer tied to the given data source; GetImageDataSourceBuffer reads the
        /// buffer for that same source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void SetImageDataSourceBuffer([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
    }
}
