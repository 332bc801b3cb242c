/*
 * Sink interface for job notifications: one callback carries a new JobState and the other,
 * TransferSizeIsKnown, takes no arguments. PreserveSig keeps both native signatures, so no HRESULT
 * is checked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("3EE88842-59E6-4701-86C4-AEA31B4BF698")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IJobProgressEvents
	{

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void JobStateChanged([In] JobState newState);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void TransferSizeIsKnown();
	}
}
