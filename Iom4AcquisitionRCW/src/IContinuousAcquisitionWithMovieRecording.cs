/*
 * Declares a COM interface for movie recording during continuous acquisition. It has
 * RecordingState and the available recording length, plus a support check and a factory for
 * recording settings, both keyed by an interface id.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("FEB7CDFA-60AF-4FE5-90D2-F41C318E0CCA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IContinuousAcquisitionWithMovieRecording
	{
		[DispId(1610678272)]
		RecordingState RecordingState{ get;}
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetAvailableRecordingLength();
		
		/// <summary>
		/// The Guid goes by ref, so native code receives a pointer to it, and callers must pass a
		/// variable.
		/// </summary>
		[DispId(1610678274)]
		[SpecialName]
		bool get_SupportsRecordingSettings([In] ref Guid iid);
		
		/// <summary>
		/// The settings object comes back as IUnknown and must be cast before its members can be
		/// used.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		object CreateRecordingSettings([In] ref Guid iid);
		
	}
}
