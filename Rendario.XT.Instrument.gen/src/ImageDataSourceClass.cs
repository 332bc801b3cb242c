/*
 * Wraps a COM image data source coclass by its GUID, so creating it asks COM for that object and
 * each extern method call is forwarded to it. It can be started and stopped, and given detectors,
 * detector configurations and an image. It raises the events of IImageDataSourceEvents through its
 * connection point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Rendario.XT.Instrument.gen
{
	[Guid("E3D6F626-A10B-48AC-915C-D511BE409D75")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IImageDataSourceEvents\0\0")]
	public partial class ImageDataSourceClass : IImageDataSource, ImageDataSource, IImageDataSourceEvents_Event
	{
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Start();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Stop();

        /// <summary>
        /// Pairs a detector application name, passed as a BSTR, with a detector interface;
        /// AttachDetectorConfiguration takes the same name with a configuration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void AttachDetector([In] [MarshalAs(UnmanagedType.BStr)] string DetectorApplication, [In] [MarshalAs(UnmanagedType.Interface)] IDetector Detector);

        /// <summary>
        /// Returns an int as the COM object reports it, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int IsDetectorApplicationActive([In] [MarshalAs(UnmanagedType.BStr)] string DetectorApplication);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void AttachImage([In] [MarshalAs(UnmanagedType.Interface)] ImageSource Image);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void RestartFilter();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        public virtual extern void AttachDetectorConfiguration([In] [MarshalAs(UnmanagedType.BStr)] string DetectorApplication, [In] [MarshalAs(UnmanagedType.Interface)] IDetectorConfiguration DetectorConfiguration);
    }
}
