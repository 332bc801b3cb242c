/*
 * Declares a COM class for a camera simulator. It reads and replaces IRawImage2 buffers keyed
 * either by camera name or by an ImageDataSource, and it reports camera names and hardware info.
 * It declares no event source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("92C4191F-96BC-48B6-B89F-211A0E15B83B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CameraSimulatorClass : ICameraSimulator, CameraSimulator
	{
		/// <summary>
		/// Get and Set share the IRawImage2 type, so a buffer read here can be passed back to
		/// SetCameraImageBuffer under the same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Rendario.Imaging.gen.IRawImage2 GetCameraImageBuffer([In] [MarshalAs(UnmanagedType.BStr)] string CameraName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		public virtual extern void SetCameraImageBuffer([In] [MarshalAs(UnmanagedType.BStr)] string CameraName, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern void SetImageDataSourceBuffer([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);

		/// <summary>
		/// No MarshalAs is given, so the string array uses the default COM array marshaling, a
		/// SAFEARRAY of BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		public virtual extern string[] GetCameraDevicesSafeArray();

		/// <summary>
		/// Maps a data source back to a camera name, which links the two keying schemes used by the
		/// buffer methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string QueryCameraNameFromDataSource([In] [MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCameraHwInfo([In] [MarshalAs(UnmanagedType.BStr)] string CameraName);
	}
}
