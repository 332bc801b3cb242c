/*
 * Combines the stop and failure callbacks of the second event interface with a notice that an
 * exposure has finished. One delegate type is supplied per callback.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	[Guid("FD083330-999E-4B91-A8C6-F8F90EF9B9BE")]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICameraTaskEvents3 : IomAcquisitionCoreRCW.ITaskEvents2
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnStopped();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnFailed(int hr, [MarshalAs(UnmanagedType.BStr)] string description);

		/// <summary>
		/// OnExposureFinished is declared after OnStopped and OnFailed so that its slot follows
		/// theirs. Reordering these three members would send native calls to the wrong handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnExposureFinished();
	}
	[ComVisible(false)]
	public delegate void ICameraTaskEvents3_OnExposureFinishedEventHandler();

	[ComVisible(false)]
	public delegate void ICameraTaskEvents3_OnFailedEventHandler(int hr, [MarshalAs(UnmanagedType.BStr)] string description);

	[ComVisible(false)]
	public delegate void ICameraTaskEvents3_OnStoppedEventHandler();
}
