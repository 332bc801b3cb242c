/*
 * Declares a read-only COM interface giving a device's CommercialName, marshalled from a BSTR, and
 * an integer Location.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("D53630C9-3690-4D4D-AEEC-E031890EA4D8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDeviceInformation
	{
		[DispId(1610678272)]
		string CommercialName{ [return: MarshalAs(UnmanagedType.BStr)] get;}
		
		[DispId(1610678273)]
		int Location{ get;}
		
	}
}
