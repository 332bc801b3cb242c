/*
 * Declares a second task callback interface that reports a stop and a failure. The failure carries
 * an HRESULT code and a text description, and delegate types of the same shapes are provided.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[Guid("E3DE44F9-7DF9-4B2D-9BC0-53845649D45E")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICameraTaskEvents2 : IomAcquisitionCoreRCW.ITaskEvents2
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnStopped();

		/// <summary>
		/// hr is the raw 32-bit HRESULT, which may be negative for failures. The description
		/// arrives as a BSTR and is converted to a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnFailed(int hr, [MarshalAs(UnmanagedType.BStr)] string description);
	}
	[ComVisible(false)]
	public delegate void ICameraTaskEvents2_OnFailedEventHandler(int hr, [MarshalAs(UnmanagedType.BStr)] string description);

	[ComVisible(false)]
	public delegate void ICameraTaskEvents2_OnStoppedEventHandler();
}
