/*
 * Exposes a single read-only Detector2 property, returned from native code as an interface pointer
 * marshaled to a managed reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("3E7A14ED-925B-498F-A6B9-2C7CED1F491D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRecordingContext
	{
		[DispId(1610678272)]
		Detector2 Detector
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
