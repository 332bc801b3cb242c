/*
 * Sink interface that receives an OperationalStatusInfo on each IsOperationalChanged call.
 * PreserveSig means no HRESULT is checked or turned into an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("EF28E971-59E4-4AD4-9112-85AF9580CF2C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOperationalStatusEvents
	{

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void IsOperationalChanged([In] OperationalStatusInfo statusInfo);
	}
}
