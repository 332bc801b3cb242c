/*
 * Declares the callback interface reporting a new RecordingState, and a delegate with the same
 * parameter for managed handlers. PreserveSig keeps the callback's void signature as declared.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("D8F71256-DDF4-4F0F-B326-5759EFF0B723"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IContinuousAcquisitionWithMovieRecordingEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig()]
		void RecordingStateChanged([In] RecordingState newState);
		
	}

	[ComVisible(false)]
	public delegate void IContinuousAcquisitionWithMovieRecordingEvents_RecordingStateChangedEventHandler([In] RecordingState newState);
}
