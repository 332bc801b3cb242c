/*
 * Reads two arrays from a COM object: protection mechanisms as plain ints, and IsProtected as
 * ProtectionStatusInfo records.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("2BD1F73F-E605-4D20-AA14-F7838F480701")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProtectionStatus
	{
		[DispId(1610678272)]
		int[] ProtectionMechanisms
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_INT)]
			get;
		}

		/// <summary>
		/// Marshaled from a SAFEARRAY of VT_RECORD structures, so ProtectionStatusInfo must keep
		/// the field layout that the native record uses.
		/// </summary>
		[DispId(1610678273)]
		ProtectionStatusInfo[] IsProtected
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)]
			get;
		}
	}
}
