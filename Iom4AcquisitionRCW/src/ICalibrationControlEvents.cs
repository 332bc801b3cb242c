/*
 * Declares the callback interface for calibration notifications: a state change carrying the new
 * CalibrationState, and progress updates carrying an int.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("AC54F9C1-1EC7-41B0-B263-98835607316B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICalibrationControlEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig()]
		void CalibrationStateChanged([In] CalibrationState newState);
		
		/// <summary>
		/// The description arrives as a BSTR and is marshalled to a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig()]
		void ProgressChanged([In] int Progress, [In, MarshalAs(UnmanagedType.BStr)] string progressDescription);
		
	}
}
