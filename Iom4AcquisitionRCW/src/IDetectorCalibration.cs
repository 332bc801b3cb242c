/*
 * Declares a COM interface whose single method returns calibrations as a SAFEARRAY of IUnknown,
 * surfaced as object[]. Each element must be cast to an interface before use.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("FF7910AD-8E2F-4EFE-9DAA-64DDA0C3AAEF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDetectorCalibration
	{
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		object[] Calibrations();
		
	}
}
