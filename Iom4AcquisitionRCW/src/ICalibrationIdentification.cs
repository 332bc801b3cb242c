/*
 * Declares a read-only COM interface giving a calibration's Name and Description, each returned as
 * a BSTR that is marshalled to a managed string.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("F1BF0B11-0736-448F-9526-418AD61328E4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICalibrationIdentification
	{
		[DispId(1610678272)]
		string Name{ [return: MarshalAs(UnmanagedType.BStr)] get;}
		
		[DispId(1610678273)]
		string Description{ [return: MarshalAs(UnmanagedType.BStr)] get;}
		
	}
}
