/*
 * Declares a read-only COM interface giving a device Name, returned as a BSTR that is marshalled
 * to a managed string.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("E59E3C3A-F1D2-43FF-95FA-F02F2D8954C2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDeviceIdentification
	{
		[DispId(1610678272)]
		string Name{ [return: MarshalAs(UnmanagedType.BStr)] get;}
		
	}
}
